/*
 * A confirmation dialog that shows a current file and a new file side by side, along with the
 * directory of the current file. Callers assign CurrentPath and NewPath before the form loads, and
 * OnLoad passes them to the directory label and the two file information panels. When the dialog
 * is shown modally, each button closes it with its own DialogResult: Yes, No, Cancel, or Retry for
 * the add-number button. ApplyForAll reports the checkbox state to the caller.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text;

namespace CybeRix.Greplace.ConfirmDialogs
{
	public class ConfirmReplaceDialog : Form
	{
		private System.Windows.Forms.Button button_cancel;
		private System.Windows.Forms.Button button_no;
		private System.Windows.Forms.Button button_yes;
		private System.Windows.Forms.CheckBox checkBox_applyForAll;
		private System.Windows.Forms.Label label_warning;
		private System.Windows.Forms.PathLabel pathLabel_processing;
		private System.Windows.Forms.Label label_processing_label;
		private System.Windows.Forms.Button button_addNumber;
		private System.Windows.Forms.Label label_newFile_label;
		private FileInformationPanel fileInformationPanel_currentFile;
		private FileInformationPanel fileInformationPanel_newFile;
		private System.Windows.Forms.Label label_currentFile_label;
		private System.Windows.Forms.ToolTip toolTip;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region Initialization
		public ConfirmReplaceDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ConfirmReplaceDialog));
			this.button_cancel = new System.Windows.Forms.Button();
			this.button_no = new System.Windows.Forms.Button();
			this.button_yes = new System.Windows.Forms.Button();
			this.checkBox_applyForAll = new System.Windows.Forms.CheckBox();
			this.label_warning = new System.Windows.Forms.Label();
			this.pathLabel_processing = new System.Windows.Forms.PathLabel();
			this.label_processing_label = new System.Windows.Forms.Label();
			this.label_newFile_label = new System.Windows.Forms.Label();
			this.button_addNumber = new System.Windows.Forms.Button();
			this.fileInformationPanel_currentFile = new CybeRix.Greplace.ConfirmDialogs.FileInformationPanel();
			this.fileInformationPanel_newFile = new CybeRix.Greplace.ConfirmDialogs.FileInformationPanel();
			this.label_currentFile_label = new System.Windows.Forms.Label();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// button_cancel
			// 
			this.button_cancel.AccessibleDescription = resources.GetString("button_cancel.AccessibleDescription");
			this.button_cancel.AccessibleName = resources.GetString("button_cancel.AccessibleName");
			this.button_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("button_cancel.Anchor")));
			this.button_cancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_cancel.BackgroundImage")));
			this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_cancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("button_cancel.Dock")));
			this.button_cancel.Enabled = ((bool)(resources.GetObject("button_cancel.Enabled")));
			this.button_cancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("button_cancel.FlatStyle")));
			this.button_cancel.Font = ((System.Drawing.Font)(resources.GetObject("button_cancel.Font")));
			this.button_cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_cancel.Image")));
			this.button_cancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button_cancel.ImageAlign")));
			this.button_cancel.ImageIndex = ((int)(resources.GetObject("button_cancel.ImageIndex")));
			this.button_cancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("button_cancel.ImeMode")));
			this.button_cancel.Location = ((System.Drawing.Point)(resources.GetObject("button_cancel.Location")));
			this.button_cancel.Name = "button_cancel";
			this.button_cancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("button_cancel.RightToLeft")));
			this.button_cancel.Size = ((System.Drawing.Size)(resources.GetObject("button_cancel.Size")));
			this.button_cancel.TabIndex = ((int)(resources.GetObject("button_cancel.TabIndex")));
			this.button_cancel.Text = resources.GetString("button_cancel.Text");
			this.button_cancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button_cancel.TextAlign")));
			this.toolTip.SetToolTip(this.button_cancel, resources.GetString("button_cancel.ToolTip"));
			this.button_cancel.Visible = ((bool)(resources.GetObject("button_cancel.Visible")));
			// 
			// button_no
			// 
			this.button_no.AccessibleDescription = resources.GetString("button_no.AccessibleDescription");
			this.button_no.AccessibleName = resources.GetString("button_no.AccessibleName");
			this.button_no.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("button_no.Anchor")));
			this.button_no.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_no.BackgroundImage")));
			this.button_no.DialogResult = System.Windows.Forms.DialogResult.No;
			this.button_no.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("button_no.Dock")));
			this.button_no.Enabled = ((bool)(resources.GetObject("button_no.Enabled")));
			this.button_no.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("button_no.FlatStyle")));
			this.button_no.Font = ((System.Drawing.Font)(resources.GetObject("button_no.Font")));
			this.button_no.Image = ((System.Drawing.Image)(resources.GetObject("button_no.Image")));
			this.button_no.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button_no.ImageAlign")));
			this.button_no.ImageIndex = ((int)(resources.GetObject("button_no.ImageIndex")));
			this.button_no.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("button_no.ImeMode")));
			this.button_no.Location = ((System.Drawing.Point)(resources.GetObject("button_no.Location")));
			this.button_no.Name = "button_no";
			this.button_no.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("button_no.RightToLeft")));
			this.button_no.Size = ((System.Drawing.Size)(resources.GetObject("button_no.Size")));
			this.button_no.TabIndex = ((int)(resources.GetObject("button_no.TabIndex")));
			this.button_no.Text = resources.GetString("button_no.Text");
			this.button_no.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button_no.TextAlign")));
			this.toolTip.SetToolTip(this.button_no, resources.GetString("button_no.ToolTip"));
			this.button_no.Visible = ((bool)(resources.GetObject("button_no.Visible")));
			// 
			// button_yes
			// 
			this.button_yes.AccessibleDescription = resources.GetString("button_yes.AccessibleDescription");
			this.button_yes.AccessibleName = resources.GetString("button_yes.AccessibleName");
			this.button_yes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("button_yes.Anchor")));
			this.button_yes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_yes.BackgroundImage")));
			this.button_yes.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.button_yes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("button_yes.Dock")));
			this.button_yes.Enabled = ((bool)(resources.GetObject("button_yes.Enabled")));
			this.button_yes.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("button_yes.FlatStyle")));
			this.button_yes.Font = ((System.Drawing.Font)(resources.GetObject("button_yes.Font")));
			this.button_yes.Image = ((System.Drawing.Image)(resources.GetObject("button_yes.Image")));
			this.button_yes.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button_yes.ImageAlign")));
			this.button_yes.ImageIndex = ((int)(resources.GetObject("button_yes.ImageIndex")));
			this.button_yes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("button_yes.ImeMode")));
			this.button_yes.Location = ((System.Drawing.Point)(resources.GetObject("button_yes.Location")));
			this.button_yes.Name = "button_yes";
			this.button_yes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("button_yes.RightToLeft")));
			this.button_yes.Size = ((System.Drawing.Size)(resources.GetObject("button_yes.Size")));
			this.button_yes.TabIndex = ((int)(resources.GetObject("button_yes.TabIndex")));
			this.button_yes.Text = resources.GetString("button_yes.Text");
			this.button_yes.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button_yes.TextAlign")));
			this.toolTip.SetToolTip(this.button_yes, resources.GetString("button_yes.ToolTip"));
			this.button_yes.Visible = ((bool)(resources.GetObject("button_yes.Visible")));
			// 
			// checkBox_applyForAll
			// 
			this.checkBox_applyForAll.AccessibleDescription = resources.GetString("checkBox_applyForAll.AccessibleDescription");
			this.checkBox_applyForAll.AccessibleName = resources.GetString("checkBox_applyForAll.AccessibleName");
			this.checkBox_applyForAll.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkBox_applyForAll.Anchor")));
			this.checkBox_applyForAll.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkBox_applyForAll.Appearance")));
			this.checkBox_applyForAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkBox_applyForAll.BackgroundImage")));
			this.checkBox_applyForAll.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBox_applyForAll.CheckAlign")));
			this.checkBox_applyForAll.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkBox_applyForAll.Dock")));
			this.checkBox_applyForAll.Enabled = ((bool)(resources.GetObject("checkBox_applyForAll.Enabled")));
			this.checkBox_applyForAll.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkBox_applyForAll.FlatStyle")));
			this.checkBox_applyForAll.Font = ((System.Drawing.Font)(resources.GetObject("checkBox_applyForAll.Font")));
			this.checkBox_applyForAll.Image = ((System.Drawing.Image)(resources.GetObject("checkBox_applyForAll.Image")));
			this.checkBox_applyForAll.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBox_applyForAll.ImageAlign")));
			this.checkBox_applyForAll.ImageIndex = ((int)(resources.GetObject("checkBox_applyForAll.ImageIndex")));
			this.checkBox_applyForAll.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkBox_applyForAll.ImeMode")));
			this.checkBox_applyForAll.Location = ((System.Drawing.Point)(resources.GetObject("checkBox_applyForAll.Location")));
			this.checkBox_applyForAll.Name = "checkBox_applyForAll";
			this.checkBox_applyForAll.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkBox_applyForAll.RightToLeft")));
			this.checkBox_applyForAll.Size = ((System.Drawing.Size)(resources.GetObject("checkBox_applyForAll.Size")));
			this.checkBox_applyForAll.TabIndex = ((int)(resources.GetObject("checkBox_applyForAll.TabIndex")));
			this.checkBox_applyForAll.Text = resources.GetString("checkBox_applyForAll.Text");
			this.checkBox_applyForAll.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBox_applyForAll.TextAlign")));
			this.toolTip.SetToolTip(this.checkBox_applyForAll, resources.GetString("checkBox_applyForAll.ToolTip"));
			this.checkBox_applyForAll.Visible = ((bool)(resources.GetObject("checkBox_applyForAll.Visible")));
			// 
			// label_warning
			// 
			this.label_warning.AccessibleDescription = resources.GetString("label_warning.AccessibleDescription");
			this.label_warning.AccessibleName = resources.GetString("label_warning.AccessibleName");
			this.label_warning.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label_warning.Anchor")));
			this.label_warning.AutoSize = ((bool)(resources.GetObject("label_warning.AutoSize")));
			this.label_warning.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label_warning.Dock")));
			this.label_warning.Enabled = ((bool)(resources.GetObject("label_warning.Enabled")));
			this.label_warning.Font = ((System.Drawing.Font)(resources.GetObject("label_warning.Font")));
			this.label_warning.Image = ((System.Drawing.Image)(resources.GetObject("label_warning.Image")));
			this.label_warning.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_warning.ImageAlign")));
			this.label_warning.ImageIndex = ((int)(resources.GetObject("label_warning.ImageIndex")));
			this.label_warning.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label_warning.ImeMode")));
			this.label_warning.Location = ((System.Drawing.Point)(resources.GetObject("label_warning.Location")));
			this.label_warning.Name = "label_warning";
			this.label_warning.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label_warning.RightToLeft")));
			this.label_warning.Size = ((System.Drawing.Size)(resources.GetObject("label_warning.Size")));
			this.label_warning.TabIndex = ((int)(resources.GetObject("label_warning.TabIndex")));
			this.label_warning.Text = resources.GetString("label_warning.Text");
			this.label_warning.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_warning.TextAlign")));
			this.toolTip.SetToolTip(this.label_warning, resources.GetString("label_warning.ToolTip"));
			this.label_warning.Visible = ((bool)(resources.GetObject("label_warning.Visible")));
			// 
			// pathLabel_processing
			// 
			this.pathLabel_processing.AccessibleDescription = resources.GetString("pathLabel_processing.AccessibleDescription");
			this.pathLabel_processing.AccessibleName = resources.GetString("pathLabel_processing.AccessibleName");
			this.pathLabel_processing.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pathLabel_processing.Anchor")));
			this.pathLabel_processing.AutoScroll = ((bool)(resources.GetObject("pathLabel_processing.AutoScroll")));
			this.pathLabel_processing.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pathLabel_processing.AutoScrollMargin")));
			this.pathLabel_processing.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pathLabel_processing.AutoScrollMinSize")));
			this.pathLabel_processing.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pathLabel_processing.BackgroundImage")));
			this.pathLabel_processing.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pathLabel_processing.Dock")));
			this.pathLabel_processing.Enabled = ((bool)(resources.GetObject("pathLabel_processing.Enabled")));
			this.pathLabel_processing.Font = ((System.Drawing.Font)(resources.GetObject("pathLabel_processing.Font")));
			this.pathLabel_processing.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pathLabel_processing.ImeMode")));
			this.pathLabel_processing.Location = ((System.Drawing.Point)(resources.GetObject("pathLabel_processing.Location")));
			this.pathLabel_processing.Name = "pathLabel_processing";
			this.pathLabel_processing.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pathLabel_processing.RightToLeft")));
			this.pathLabel_processing.Size = ((System.Drawing.Size)(resources.GetObject("pathLabel_processing.Size")));
			this.pathLabel_processing.TabIndex = ((int)(resources.GetObject("pathLabel_processing.TabIndex")));
			this.toolTip.SetToolTip(this.pathLabel_processing, resources.GetString("pathLabel_processing.ToolTip"));
			this.pathLabel_processing.Visible = ((bool)(resources.GetObject("pathLabel_processing.Visible")));
			// 
			// label_processing_label
			// 
			this.label_processing_label.AccessibleDescription = resources.GetString("label_processing_label.AccessibleDescription");
			this.label_processing_label.AccessibleName = resources.GetString("label_processing_label.AccessibleName");
			this.label_processing_label.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label_processing_label.Anchor")));
			this.label_processing_label.AutoSize = ((bool)(resources.GetObject("label_processing_label.AutoSize")));
			this.label_processing_label.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label_processing_label.Dock")));
			this.label_processing_label.Enabled = ((bool)(resources.GetObject("label_processing_label.Enabled")));
			this.label_processing_label.Font = ((System.Drawing.Font)(resources.GetObject("label_processing_label.Font")));
			this.label_processing_label.Image = ((System.Drawing.Image)(resources.GetObject("label_processing_label.Image")));
			this.label_processing_label.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_processing_label.ImageAlign")));
			this.label_processing_label.ImageIndex = ((int)(resources.GetObject("label_processing_label.ImageIndex")));
			this.label_processing_label.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label_processing_label.ImeMode")));
			this.label_processing_label.Location = ((System.Drawing.Point)(resources.GetObject("label_processing_label.Location")));
			this.label_processing_label.Name = "label_processing_label";
			this.label_processing_label.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label_processing_label.RightToLeft")));
			this.label_processing_label.Size = ((System.Drawing.Size)(resources.GetObject("label_processing_label.Size")));
			this.label_processing_label.TabIndex = ((int)(resources.GetObject("label_processing_label.TabIndex")));
			this.label_processing_label.Text = resources.GetString("label_processing_label.Text");
			this.label_processing_label.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_processing_label.TextAlign")));
			this.toolTip.SetToolTip(this.label_processing_label, resources.GetString("label_processing_label.ToolTip"));
			this.label_processing_label.Visible = ((bool)(resources.GetObject("label_processing_label.Visible")));
			// 
			// label_newFile_label
			// 
			this.label_newFile_label.AccessibleDescription = resources.GetString("label_newFile_label.AccessibleDescription");
			this.label_newFile_label.AccessibleName = resources.GetString("label_newFile_label.AccessibleName");
			this.label_newFile_label.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label_newFile_label.Anchor")));
			this.label_newFile_label.AutoSize = ((bool)(resources.GetObject("label_newFile_label.AutoSize")));
			this.label_newFile_label.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label_newFile_label.Dock")));
			this.label_newFile_label.Enabled = ((bool)(resources.GetObject("label_newFile_label.Enabled")));
			this.label_newFile_label.Font = ((System.Drawing.Font)(resources.GetObject("label_newFile_label.Font")));
			this.label_newFile_label.Image = ((System.Drawing.Image)(resources.GetObject("label_newFile_label.Image")));
			this.label_newFile_label.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_newFile_label.ImageAlign")));
			this.label_newFile_label.ImageIndex = ((int)(resources.GetObject("label_newFile_label.ImageIndex")));
			this.label_newFile_label.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label_newFile_label.ImeMode")));
			this.label_newFile_label.Location = ((System.Drawing.Point)(resources.GetObject("label_newFile_label.Location")));
			this.label_newFile_label.Name = "label_newFile_label";
			this.label_newFile_label.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label_newFile_label.RightToLeft")));
			this.label_newFile_label.Size = ((System.Drawing.Size)(resources.GetObject("label_newFile_label.Size")));
			this.label_newFile_label.TabIndex = ((int)(resources.GetObject("label_newFile_label.TabIndex")));
			this.label_newFile_label.Text = resources.GetString("label_newFile_label.Text");
			this.label_newFile_label.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_newFile_label.TextAlign")));
			this.toolTip.SetToolTip(this.label_newFile_label, resources.GetString("label_newFile_label.ToolTip"));
			this.label_newFile_label.Visible = ((bool)(resources.GetObject("label_newFile_label.Visible")));
			// 
			// button_addNumber
			// 
			this.button_addNumber.AccessibleDescription = resources.GetString("button_addNumber.AccessibleDescription");
			this.button_addNumber.AccessibleName = resources.GetString("button_addNumber.AccessibleName");
			this.button_addNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("button_addNumber.Anchor")));
			this.button_addNumber.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_addNumber.BackgroundImage")));
			this.button_addNumber.DialogResult = System.Windows.Forms.DialogResult.Retry;
			this.button_addNumber.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("button_addNumber.Dock")));
			this.button_addNumber.Enabled = ((bool)(resources.GetObject("button_addNumber.Enabled")));
			this.button_addNumber.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("button_addNumber.FlatStyle")));
			this.button_addNumber.Font = ((System.Drawing.Font)(resources.GetObject("button_addNumber.Font")));
			this.button_addNumber.Image = ((System.Drawing.Image)(resources.GetObject("button_addNumber.Image")));
			this.button_addNumber.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button_addNumber.ImageAlign")));
			this.button_addNumber.ImageIndex = ((int)(resources.GetObject("button_addNumber.ImageIndex")));
			this.button_addNumber.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("button_addNumber.ImeMode")));
			this.button_addNumber.Location = ((System.Drawing.Point)(resources.GetObject("button_addNumber.Location")));
			this.button_addNumber.Name = "button_addNumber";
			this.button_addNumber.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("button_addNumber.RightToLeft")));
			this.button_addNumber.Size = ((System.Drawing.Size)(resources.GetObject("button_addNumber.Size")));
			this.button_addNumber.TabIndex = ((int)(resources.GetObject("button_addNumber.TabIndex")));
			this.button_addNumber.Text = resources.GetString("button_addNumber.Text");
			this.button_addNumber.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button_addNumber.TextAlign")));
			this.toolTip.SetToolTip(this.button_addNumber, resources.GetString("button_addNumber.ToolTip"));
			this.button_addNumber.Visible = ((bool)(resources.GetObject("button_addNumber.Visible")));
			// 
			// fileInformationPanel_currentFile
			// 
			this.fileInformationPanel_currentFile.AccessibleDescription = resources.GetString("fileInformationPanel_currentFile.AccessibleDescription");
			this.fileInformationPanel_currentFile.AccessibleName = resources.GetString("fileInformationPanel_currentFile.AccessibleName");
			this.fileInformationPanel_currentFile.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("fileInformationPanel_currentFile.Anchor")));
			this.fileInformationPanel_currentFile.AutoScroll = ((bool)(resources.GetObject("fileInformationPanel_currentFile.AutoScroll")));
			this.fileInformationPanel_currentFile.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("fileInformationPanel_currentFile.AutoScrollMargin")));
			this.fileInformationPanel_currentFile.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("fileInformationPanel_currentFile.AutoScrollMinSize")));
			this.fileInformationPanel_currentFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("fileInformationPanel_currentFile.BackgroundImage")));
			this.fileInformationPanel_currentFile.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("fileInformationPanel_currentFile.Dock")));
			this.fileInformationPanel_currentFile.Enabled = ((bool)(resources.GetObject("fileInformationPanel_currentFile.Enabled")));
			this.fileInformationPanel_currentFile.FilePath = null;
			this.fileInformationPanel_currentFile.Font = ((System.Drawing.Font)(resources.GetObject("fileInformationPanel_currentFile.Font")));
			this.fileInformationPanel_currentFile.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("fileInformationPanel_currentFile.ImeMode")));
			this.fileInformationPanel_currentFile.Location = ((System.Drawing.Point)(resources.GetObject("fileInformationPanel_currentFile.Location")));
			this.fileInformationPanel_currentFile.Name = "fileInformationPanel_currentFile";
			this.fileInformationPanel_currentFile.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("fileInformationPanel_currentFile.RightToLeft")));
			this.fileInformationPanel_currentFile.Size = ((System.Drawing.Size)(resources.GetObject("fileInformationPanel_currentFile.Size")));
			this.fileInformationPanel_currentFile.TabIndex = ((int)(resources.GetObject("fileInformationPanel_currentFile.TabIndex")));
			this.toolTip.SetToolTip(this.fileInformationPanel_currentFile, resources.GetString("fileInformationPanel_currentFile.ToolTip"));
			this.fileInformationPanel_currentFile.Visible = ((bool)(resources.GetObject("fileInformationPanel_currentFile.Visible")));
			// 
			// fileInformationPanel_newFile
			// 
			this.fileInformationPanel_newFile.AccessibleDescription = resources.GetString("fileInformationPanel_newFile.AccessibleDescription");
			this.fileInformationPanel_newFile.AccessibleName = resources.GetString("fileInformationPanel_newFile.AccessibleName");
			this.fileInformationPanel_newFile.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("fileInformationPanel_newFile.Anchor")));
			this.fileInformationPanel_newFile.AutoScroll = ((bool)(resources.GetObject("fileInformationPanel_newFile.AutoScroll")));
			this.fileInformationPanel_newFile.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("fileInformationPanel_newFile.AutoScrollMargin")));
			this.fileInformationPanel_newFile.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("fileInformationPanel_newFile.AutoScrollMinSize")));
			this.fileInformationPanel_newFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("fileInformationPanel_newFile.BackgroundImage")));
			this.fileInformationPanel_newFile.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("fileInformationPanel_newFile.Dock")));
			this.fileInformationPanel_newFile.Enabled = ((bool)(resources.GetObject("fileInformationPanel_newFile.Enabled")));
			this.fileInformationPanel_newFile.FilePath = null;
			this.fileInformationPanel_newFile.Font = ((System.Drawing.Font)(resources.GetObject("fileInformationPanel_newFile.Font")));
			this.fileInformationPanel_newFile.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("fileInformationPanel_newFile.ImeMode")));
			this.fileInformationPanel_newFile.Location = ((System.Drawing.Point)(resources.GetObject("fileInformationPanel_newFile.Location")));
			this.fileInformationPanel_newFile.Name = "fileInformationPanel_newFile";
			this.fileInformationPanel_newFile.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("fileInformationPanel_newFile.RightToLeft")));
			this.fileInformationPanel_newFile.Size = ((System.Drawing.Size)(resources.GetObject("fileInformationPanel_newFile.Size")));
			this.fileInformationPanel_newFile.TabIndex = ((int)(resources.GetObject("fileInformationPanel_newFile.TabIndex")));
			this.toolTip.SetToolTip(this.fileInformationPanel_newFile, resources.GetString("fileInformationPanel_newFile.ToolTip"));
			this.fileInformationPanel_newFile.Visible = ((bool)(resources.GetObject("fileInformationPanel_newFile.Visible")));
			// 
			// label_currentFile_label
			// 
			this.label_currentFile_label.AccessibleDescription = resources.GetString("label_currentFile_label.AccessibleDescription");
			this.label_currentFile_label.AccessibleName = resources.GetString("label_currentFile_label.AccessibleName");
			this.label_currentFile_label.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label_currentFile_label.Anchor")));
			this.label_currentFile_label.AutoSize = ((bool)(resources.GetObject("label_currentFile_label.AutoSize")));
			this.label_currentFile_label.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label_currentFile_label.Dock")));
			this.label_currentFile_label.Enabled = ((bool)(resources.GetObject("label_currentFile_label.Enabled")));
			this.label_currentFile_label.Font = ((System.Drawing.Font)(resources.GetObject("label_currentFile_label.Font")));
			this.label_currentFile_label.Image = ((System.Drawing.Image)(resources.GetObject("label_currentFile_label.Image")));
			this.label_currentFile_label.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_currentFile_label.ImageAlign")));
			this.label_currentFile_label.ImageIndex = ((int)(resources.GetObject("label_currentFile_label.ImageIndex")));
			this.label_currentFile_label.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label_currentFile_label.ImeMode")));
			this.label_currentFile_label.Location = ((System.Drawing.Point)(resources.GetObject("label_currentFile_label.Location")));
			this.label_currentFile_label.Name = "label_currentFile_label";
			this.label_currentFile_label.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label_currentFile_label.RightToLeft")));
			this.label_currentFile_label.Size = ((System.Drawing.Size)(resources.GetObject("label_currentFile_label.Size")));
			this.label_currentFile_label.TabIndex = ((int)(resources.GetObject("label_currentFile_label.TabIndex")));
			this.label_currentFile_label.Text = resources.GetString("label_currentFile_label.Text");
			this.label_currentFile_label.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_currentFile_label.TextAlign")));
			this.toolTip.SetToolTip(this.label_currentFile_label, resources.GetString("label_currentFile_label.ToolTip"));
			this.label_currentFile_label.Visible = ((bool)(resources.GetObject("label_currentFile_label.Visible")));
			// 
			// ConfirmReplaceDialog
			// 
			this.AcceptButton = this.button_yes;
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.button_cancel;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.label_currentFile_label);
			this.Controls.Add(this.button_addNumber);
			this.Controls.Add(this.label_newFile_label);
			this.Controls.Add(this.button_cancel);
			this.Controls.Add(this.button_no);
			this.Controls.Add(this.button_yes);
			this.Controls.Add(this.checkBox_applyForAll);
			this.Controls.Add(this.label_warning);
			this.Controls.Add(this.pathLabel_processing);
			this.Controls.Add(this.label_processing_label);
			this.Controls.Add(this.fileInformationPanel_newFile);
			this.Controls.Add(this.fileInformationPanel_currentFile);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ForeColor = System.Drawing.Color.Black;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "ConfirmReplaceDialog";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.ResumeLayout(false);

		}
		#endregion

		#region Properties

		/// <summary>
		/// The setter rejects null and empty values, so an empty currentPath can only mean the path
		/// was never assigned.
		/// </summary>
		[Browsable(false)]
		public string CurrentPath
		{
			get { 
				return currentPath; 
			}
			set {
				if (value == null) {
					throw new ArgumentNullException("value");
				}
				if (value == string.Empty) {
					throw new ArgumentException("value must not be empty.");
				}

				currentPath = value;
			}
		}

		/// <summary>
		/// The empty default lets InitializeControls detect a path that was never set.
		/// </summary>
		private string currentPath = string.Empty;

		[Browsable(false)]
		public string NewPath
		{
			get { 
				return newPath; 
			}
			set {
				if (value == null) {
					throw new ArgumentNullException("value");
				}
				if (value == string.Empty) {
					throw new ArgumentException("value must not be empty.");
				}

				newPath = value;
			}
		}

		private string newPath = string.Empty;

		/// <summary>
		/// This reads the checkbox directly, so query it after the dialog returns and before the
		/// form is disposed.
		/// </summary>
		[Browsable(false)]
		public bool ApplyForAll
		{
			get { 
				return checkBox_applyForAll.Checked;
			}
		}

		#endregion
		#endregion

		protected override void OnLoad( EventArgs e )
		{
			base.OnLoad( e );

			// This is skipped in the designer, where no paths are set and InitializeControls would
			// throw.
			if( !DesignMode ) {
				InitializeControls();
			}
		}

		private void InitializeControls()
		{

			// Both paths must be assigned before Show or ShowDialog, because the load step throws
			// otherwise.
			if( CurrentPath == string.Empty ) {
				throw new Exception("CurrentPath must not be empty.");
			}
			if( NewPath == string.Empty ) {
				throw new Exception("NewPath must not be empty.");
			}	      

			// Initialize directory path label.
          // ディレクトリ パス ラベルを初期化します。
			pathLabel_processing.Text = Path.GetDirectoryName(CurrentPath);

			// Initialize current file.
          // 現在のファイルを初期化します。
			fileInformationPanel_currentFile.FilePath = CurrentPath;

			// Initialize new file.
          // 新しいファイルを初期化します。
			fileInformationPanel_newFile.FilePath = NewPath;

		}

		#region Properties
		/// <summary>
		/// The value is stored only in the label, and Localizable lets the designer keep
		/// per-culture text.
		/// </summary>
		[Category("Appearance"), Browsable(true), Localizable(true)]
		public string WarningMessage
		{
			get {
				return label_warning.Text;
			}
			set {			
				label_warning.Text = value;
			}
		}
		#endregion

	}
}
