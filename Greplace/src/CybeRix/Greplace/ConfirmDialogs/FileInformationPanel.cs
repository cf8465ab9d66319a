/*
 * Shows one file's name, shell icon, size, creation time and last-write time, and lets the user
 * open it or right-click for its shell context menu. Setting FilePath fills or clears every
 * display field, and the link handlers act on whatever path is stored. The setter and the
 * right-click handler share menuCreated: a new path resets it, so the next right-click asks the
 * main form's context menu handler to build a menu for that path before showing it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Win32.Shell;

namespace CybeRix.Greplace.ConfirmDialogs
{
	/// <summary>
	/// Shows name, shell icon, size and dates of one file; the link opens it and a right-click
	/// shows its shell context menu.
	/// </summary>
	public class FileInformationPanel : UserControl
	{
		#region Fields

		private System.Windows.Forms.Label label_lastWriteTime;
		private System.Windows.Forms.Label label_size;
		private System.Windows.Forms.Label label_lastWriteTime_label;
		private PathLabel pathLabel_name;
		private System.Windows.Forms.Label label_size_label;
		private LinkLabelEx linkLabel_open;
		private System.Windows.Forms.PictureBox pictureBox_icon;
		private ContextMenu contextMenu;
		private Label label_creationTime;
		private Label label_creationTime_label;
		private System.Windows.Forms.ToolTip toolTip;
		private System.ComponentModel.IContainer components;

		private string filePath = string.Empty;

		/// <summary>
		/// True once the shared context menu handler has been given the current path; the setter
		/// resets it for a new or cleared path but not when the same path is set again.
		/// </summary>
		private bool menuCreated = false;

		#endregion

		#region Public methods and Properties
		
		/// <summary>
		/// Creates a new instance of FileInformationPanel.
		/// </summary>
		public FileInformationPanel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Disposes the control
		/// </summary>
		/// <param name="disposing">true if the control is being disposed</param>
		protected override void Dispose(bool disposing)
		{
			// components owns the tooltip created in InitializeComponent, so disposing it releases
			// the tooltip as well.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Gets or sets the file to be viewed
		/// </summary>
		[
            Browsable(false),
			Category("Appearance"),
		]
		public string FilePath
		{
			get { return filePath; }
			set
			{
				if (value == null || value == string.Empty)
				{
					// Clearing stores null, not an empty string, so FilePath reads null afterwards
					// even though it starts as empty.
					filePath = null;
					menuCreated = false;
					pathLabel_name.Text = string.Empty;
					pictureBox_icon.Image = null;
					label_size.Text = string.Empty;
					label_creationTime.Text = string.Empty;
					label_lastWriteTime.Text = string.Empty;
				}
				else
				{
					// The throw happens before any field or label changes, so a missing file
					// leaves the previous path and display intact.
					if (!System.IO.FileSystem.Exists(value))
					{
						throw new FileNotFoundException(value + " was not found.");
					}

					// The existence check runs first, so re-setting the same path still throws if
					// the file is gone, but never refreshes the labels.
					if (value == filePath)
						return;

					filePath=value;
					menuCreated = false;

					pathLabel_name.Text = Path.GetFileName(FilePath);

					// Load icon

					Win32.Shell.FileInfo fileInfo;
					// The call's return value is not checked; only a nonzero icon handle in
					// fileInfo decides whether an image is shown.
					Methods.SHGetFileInfo(FilePath, 0, out fileInfo, Marshal.SizeOf(typeof(Win32.Shell.FileInfo)), FileInfoFlags.Icon);

					if (fileInfo.IconHandle != IntPtr.Zero)
					{
						// ToBitmap makes a separate image, so the icon wrapper can be disposed
						// while the picture box keeps its bitmap. The wrapper does not own the
						// shell's icon, which is destroyed here.
						using (Icon i = Icon.FromHandle(fileInfo.IconHandle))
						{
							pictureBox_icon.Image = i.ToBitmap();
						}
						Win32.User.Methods.DestroyIcon(fileInfo.IconHandle);
					}

					// Load info

					label_size.Text = string.Empty;
					// File.Exists is false for a directory, so a directory path keeps an empty
					// size label.
					if (System.IO.File.Exists(FilePath))
					{
						// On failure the size label stays empty.
						try
						{
							// The length comes from an opened read stream; exactly 1,048,576 bytes
							// is the first size shown in KB, as "1,024 KB".
							using(FileStream fs = new FileStream(FilePath, FileMode.Open, FileAccess.Read))
							{
								// Under 1,048,576 bytes the size is shown in bytes, otherwise in
								// whole KB. For example, 2,500,000 bytes gives 2,500,000 / 1024 =
								// "2,441 KB".
								label_size.Text = (fs.Length<1048576L) ? String.Format("{0:n0} byte", fs.Length) : String.Format("{0:n0} KB", fs.Length/1024);
							}
						}
						catch(Exception)
						{
							// Without specific reason, silently pass it over.
						}
					}

					// Both times use DateTime.ToString, so the format follows the current culture.
					label_creationTime.Text = System.IO.FileSystem.GetCreationTime(FilePath).ToString();
					label_lastWriteTime.Text = System.IO.FileSystem.GetLastWriteTime(FilePath).ToString();
				}
			}
		}

		#endregion
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Every position, size, caption and tooltip is read from this type's resources, so layout
		/// or text changes belong in those resources rather than here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FileInformationPanel));
			this.label_lastWriteTime = new System.Windows.Forms.Label();
			this.label_size = new System.Windows.Forms.Label();
			this.label_lastWriteTime_label = new System.Windows.Forms.Label();
			this.pathLabel_name = new PathLabel();
			this.label_size_label = new System.Windows.Forms.Label();
			this.linkLabel_open = new LinkLabelEx();
			this.pictureBox_icon = new System.Windows.Forms.PictureBox();
			this.contextMenu = new ContextMenu();
			this.label_creationTime = new Label();
			this.label_creationTime_label = new Label();
			this.toolTip = new ToolTip(this.components);
			this.SuspendLayout();
			// 
			// label_lastWriteTime
			// 
			this.label_lastWriteTime.AccessibleDescription = resources.GetString("label_lastWriteTime.AccessibleDescription");
			this.label_lastWriteTime.AccessibleName = resources.GetString("label_lastWriteTime.AccessibleName");
			this.label_lastWriteTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label_lastWriteTime.Anchor")));
			this.label_lastWriteTime.AutoSize = ((bool)(resources.GetObject("label_lastWriteTime.AutoSize")));
			this.label_lastWriteTime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label_lastWriteTime.Dock")));
			this.label_lastWriteTime.Enabled = ((bool)(resources.GetObject("label_lastWriteTime.Enabled")));
			this.label_lastWriteTime.Font = ((System.Drawing.Font)(resources.GetObject("label_lastWriteTime.Font")));
			this.label_lastWriteTime.Image = ((System.Drawing.Image)(resources.GetObject("label_lastWriteTime.Image")));
			this.label_lastWriteTime.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_lastWriteTime.ImageAlign")));
			this.label_lastWriteTime.ImageIndex = ((int)(resources.GetObject("label_lastWriteTime.ImageIndex")));
			this.label_lastWriteTime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label_lastWriteTime.ImeMode")));
			this.label_lastWriteTime.Location = ((System.Drawing.Point)(resources.GetObject("label_lastWriteTime.Location")));
			this.label_lastWriteTime.Name = "label_lastWriteTime";
			this.label_lastWriteTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label_lastWriteTime.RightToLeft")));
			this.label_lastWriteTime.Size = ((System.Drawing.Size)(resources.GetObject("label_lastWriteTime.Size")));
			this.label_lastWriteTime.TabIndex = ((int)(resources.GetObject("label_lastWriteTime.TabIndex")));
			this.label_lastWriteTime.Text = resources.GetString("label_lastWriteTime.Text");
			this.label_lastWriteTime.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_lastWriteTime.TextAlign")));
			this.toolTip.SetToolTip(this.label_lastWriteTime, resources.GetString("label_lastWriteTime.ToolTip"));
			this.label_lastWriteTime.Visible = ((bool)(resources.GetObject("label_lastWriteTime.Visible")));
			// 
			// label_size
			// 
			this.label_size.AccessibleDescription = resources.GetString("label_size.AccessibleDescription");
			this.label_size.AccessibleName = resources.GetString("label_size.AccessibleName");
			this.label_size.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label_size.Anchor")));
			this.label_size.AutoSize = ((bool)(resources.GetObject("label_size.AutoSize")));
			this.label_size.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label_size.Dock")));
			this.label_size.Enabled = ((bool)(resources.GetObject("label_size.Enabled")));
			this.label_size.Font = ((System.Drawing.Font)(resources.GetObject("label_size.Font")));
			this.label_size.Image = ((System.Drawing.Image)(resources.GetObject("label_size.Image")));
			this.label_size.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_size.ImageAlign")));
			this.label_size.ImageIndex = ((int)(resources.GetObject("label_size.ImageIndex")));
			this.label_size.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label_size.ImeMode")));
			this.label_size.Location = ((System.Drawing.Point)(resources.GetObject("label_size.Location")));
			this.label_size.Name = "label_size";
			this.label_size.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label_size.RightToLeft")));
			this.label_size.Size = ((System.Drawing.Size)(resources.GetObject("label_size.Size")));
			this.label_size.TabIndex = ((int)(resources.GetObject("label_size.TabIndex")));
			this.label_size.Text = resources.GetString("label_size.Text");
			this.label_size.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_size.TextAlign")));
			this.toolTip.SetToolTip(this.label_size, resources.GetString("label_size.ToolTip"));
			this.label_size.Visible = ((bool)(resources.GetObject("label_size.Visible")));
			// 
			// label_lastWriteTime_label
			// 
			this.label_lastWriteTime_label.AccessibleDescription = resources.GetString("label_lastWriteTime_label.AccessibleDescription");
			this.label_lastWriteTime_label.AccessibleName = resources.GetString("label_lastWriteTime_label.AccessibleName");
			this.label_lastWriteTime_label.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label_lastWriteTime_label.Anchor")));
			this.label_lastWriteTime_label.AutoSize = ((bool)(resources.GetObject("label_lastWriteTime_label.AutoSize")));
			this.label_lastWriteTime_label.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label_lastWriteTime_label.Dock")));
			this.label_lastWriteTime_label.Enabled = ((bool)(resources.GetObject("label_lastWriteTime_label.Enabled")));
			this.label_lastWriteTime_label.Font = ((System.Drawing.Font)(resources.GetObject("label_lastWriteTime_label.Font")));
			this.label_lastWriteTime_label.Image = ((System.Drawing.Image)(resources.GetObject("label_lastWriteTime_label.Image")));
			this.label_lastWriteTime_label.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_lastWriteTime_label.ImageAlign")));
			this.label_lastWriteTime_label.ImageIndex = ((int)(resources.GetObject("label_lastWriteTime_label.ImageIndex")));
			this.label_lastWriteTime_label.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label_lastWriteTime_label.ImeMode")));
			this.label_lastWriteTime_label.Location = ((System.Drawing.Point)(resources.GetObject("label_lastWriteTime_label.Location")));
			this.label_lastWriteTime_label.Name = "label_lastWriteTime_label";
			this.label_lastWriteTime_label.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label_lastWriteTime_label.RightToLeft")));
			this.label_lastWriteTime_label.Size = ((System.Drawing.Size)(resources.GetObject("label_lastWriteTime_label.Size")));
			this.label_lastWriteTime_label.TabIndex = ((int)(resources.GetObject("label_lastWriteTime_label.TabIndex")));
			this.label_lastWriteTime_label.Text = resources.GetString("label_lastWriteTime_label.Text");
			this.label_lastWriteTime_label.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_lastWriteTime_label.TextAlign")));
			this.toolTip.SetToolTip(this.label_lastWriteTime_label, resources.GetString("label_lastWriteTime_label.ToolTip"));
			this.label_lastWriteTime_label.Visible = ((bool)(resources.GetObject("label_lastWriteTime_label.Visible")));
			// 
			// pathLabel_name
			// 
			this.pathLabel_name.AccessibleDescription = resources.GetString("pathLabel_name.AccessibleDescription");
			this.pathLabel_name.AccessibleName = resources.GetString("pathLabel_name.AccessibleName");
			this.pathLabel_name.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pathLabel_name.Anchor")));
			this.pathLabel_name.AutoScroll = ((bool)(resources.GetObject("pathLabel_name.AutoScroll")));
			this.pathLabel_name.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pathLabel_name.AutoScrollMargin")));
			this.pathLabel_name.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pathLabel_name.AutoScrollMinSize")));
			this.pathLabel_name.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pathLabel_name.BackgroundImage")));
			this.pathLabel_name.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pathLabel_name.Dock")));
			this.pathLabel_name.Enabled = ((bool)(resources.GetObject("pathLabel_name.Enabled")));
			this.pathLabel_name.Font = ((System.Drawing.Font)(resources.GetObject("pathLabel_name.Font")));
			this.pathLabel_name.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pathLabel_name.ImeMode")));
			this.pathLabel_name.Location = ((System.Drawing.Point)(resources.GetObject("pathLabel_name.Location")));
			this.pathLabel_name.Name = "pathLabel_name";
			this.pathLabel_name.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pathLabel_name.RightToLeft")));
			this.pathLabel_name.Size = ((System.Drawing.Size)(resources.GetObject("pathLabel_name.Size")));
			this.pathLabel_name.TabIndex = ((int)(resources.GetObject("pathLabel_name.TabIndex")));
			this.toolTip.SetToolTip(this.pathLabel_name, resources.GetString("pathLabel_name.ToolTip"));
			this.pathLabel_name.Visible = ((bool)(resources.GetObject("pathLabel_name.Visible")));
			// 
			// label_size_label
			// 
			this.label_size_label.AccessibleDescription = resources.GetString("label_size_label.AccessibleDescription");
			this.label_size_label.AccessibleName = resources.GetString("label_size_label.AccessibleName");
			this.label_size_label.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label_size_label.Anchor")));
			this.label_size_label.AutoSize = ((bool)(resources.GetObject("label_size_label.AutoSize")));
			this.label_size_label.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label_size_label.Dock")));
			this.label_size_label.Enabled = ((bool)(resources.GetObject("label_size_label.Enabled")));
			this.label_size_label.Font = ((System.Drawing.Font)(resources.GetObject("label_size_label.Font")));
			this.label_size_label.Image = ((System.Drawing.Image)(resources.GetObject("label_size_label.Image")));
			this.label_size_label.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_size_label.ImageAlign")));
			this.label_size_label.ImageIndex = ((int)(resources.GetObject("label_size_label.ImageIndex")));
			this.label_size_label.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label_size_label.ImeMode")));
			this.label_size_label.Location = ((System.Drawing.Point)(resources.GetObject("label_size_label.Location")));
			this.label_size_label.Name = "label_size_label";
			this.label_size_label.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label_size_label.RightToLeft")));
			this.label_size_label.Size = ((System.Drawing.Size)(resources.GetObject("label_size_label.Size")));
			this.label_size_label.TabIndex = ((int)(resources.GetObject("label_size_label.TabIndex")));
			this.label_size_label.Text = resources.GetString("label_size_label.Text");
			this.label_size_label.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_size_label.TextAlign")));
			this.toolTip.SetToolTip(this.label_size_label, resources.GetString("label_size_label.ToolTip"));
			this.label_size_label.Visible = ((bool)(resources.GetObject("label_size_label.Visible")));
			// 
			// linkLabel_open
			// 
			this.linkLabel_open.AccessibleDescription = resources.GetString("linkLabel_open.AccessibleDescription");
			this.linkLabel_open.AccessibleName = resources.GetString("linkLabel_open.AccessibleName");
			this.linkLabel_open.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("linkLabel_open.Anchor")));
			this.linkLabel_open.AutoSize = ((bool)(resources.GetObject("linkLabel_open.AutoSize")));
			this.linkLabel_open.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("linkLabel_open.Dock")));
			this.linkLabel_open.Enabled = ((bool)(resources.GetObject("linkLabel_open.Enabled")));
			this.linkLabel_open.Font = ((System.Drawing.Font)(resources.GetObject("linkLabel_open.Font")));
			this.linkLabel_open.Image = ((System.Drawing.Image)(resources.GetObject("linkLabel_open.Image")));
			this.linkLabel_open.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkLabel_open.ImageAlign")));
			this.linkLabel_open.ImageIndex = ((int)(resources.GetObject("linkLabel_open.ImageIndex")));
			this.linkLabel_open.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("linkLabel_open.ImeMode")));
			this.linkLabel_open.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("linkLabel_open.LinkArea")));
			this.linkLabel_open.Location = ((System.Drawing.Point)(resources.GetObject("linkLabel_open.Location")));
			this.linkLabel_open.Name = "linkLabel_open";
			this.linkLabel_open.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("linkLabel_open.RightToLeft")));
			this.linkLabel_open.Size = ((System.Drawing.Size)(resources.GetObject("linkLabel_open.Size")));
			this.linkLabel_open.TabIndex = ((int)(resources.GetObject("linkLabel_open.TabIndex")));
			this.linkLabel_open.TabStop = true;
			this.linkLabel_open.Text = resources.GetString("linkLabel_open.Text");
			this.linkLabel_open.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkLabel_open.TextAlign")));
			this.toolTip.SetToolTip(this.linkLabel_open, resources.GetString("linkLabel_open.ToolTip"));
			this.linkLabel_open.Url = "";
			this.linkLabel_open.Visible = ((bool)(resources.GetObject("linkLabel_open.Visible")));
			this.linkLabel_open.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_open_LinkClicked);
			this.linkLabel_open.MouseUp += new System.Windows.Forms.MouseEventHandler(this.linkLabel_open_MouseUp);
			// 
			// pictureBox_icon
			// 
			this.pictureBox_icon.AccessibleDescription = resources.GetString("pictureBox_icon.AccessibleDescription");
			this.pictureBox_icon.AccessibleName = resources.GetString("pictureBox_icon.AccessibleName");
			this.pictureBox_icon.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pictureBox_icon.Anchor")));
			this.pictureBox_icon.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_icon.BackgroundImage")));
			this.pictureBox_icon.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pictureBox_icon.Dock")));
			this.pictureBox_icon.Enabled = ((bool)(resources.GetObject("pictureBox_icon.Enabled")));
			this.pictureBox_icon.Font = ((System.Drawing.Font)(resources.GetObject("pictureBox_icon.Font")));
			this.pictureBox_icon.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_icon.Image")));
			this.pictureBox_icon.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pictureBox_icon.ImeMode")));
			this.pictureBox_icon.Location = ((System.Drawing.Point)(resources.GetObject("pictureBox_icon.Location")));
			this.pictureBox_icon.Name = "pictureBox_icon";
			this.pictureBox_icon.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pictureBox_icon.RightToLeft")));
			this.pictureBox_icon.Size = ((System.Drawing.Size)(resources.GetObject("pictureBox_icon.Size")));
			this.pictureBox_icon.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pictureBox_icon.SizeMode")));
			this.pictureBox_icon.TabIndex = ((int)(resources.GetObject("pictureBox_icon.TabIndex")));
			this.pictureBox_icon.TabStop = false;
			this.pictureBox_icon.Text = resources.GetString("pictureBox_icon.Text");
			this.toolTip.SetToolTip(this.pictureBox_icon, resources.GetString("pictureBox_icon.ToolTip"));
			this.pictureBox_icon.Visible = ((bool)(resources.GetObject("pictureBox_icon.Visible")));
			// 
			// contextMenu
			// 
			this.contextMenu.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("contextMenu.RightToLeft")));
			// 
			// label_creationTime
			// 
			this.label_creationTime.AccessibleDescription = resources.GetString("label_creationTime.AccessibleDescription");
			this.label_creationTime.AccessibleName = resources.GetString("label_creationTime.AccessibleName");
			this.label_creationTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label_creationTime.Anchor")));
			this.label_creationTime.AutoSize = ((bool)(resources.GetObject("label_creationTime.AutoSize")));
			this.label_creationTime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label_creationTime.Dock")));
			this.label_creationTime.Enabled = ((bool)(resources.GetObject("label_creationTime.Enabled")));
			this.label_creationTime.Font = ((System.Drawing.Font)(resources.GetObject("label_creationTime.Font")));
			this.label_creationTime.Image = ((System.Drawing.Image)(resources.GetObject("label_creationTime.Image")));
			this.label_creationTime.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_creationTime.ImageAlign")));
			this.label_creationTime.ImageIndex = ((int)(resources.GetObject("label_creationTime.ImageIndex")));
			this.label_creationTime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label_creationTime.ImeMode")));
			this.label_creationTime.Location = ((System.Drawing.Point)(resources.GetObject("label_creationTime.Location")));
			this.label_creationTime.Name = "label_creationTime";
			this.label_creationTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label_creationTime.RightToLeft")));
			this.label_creationTime.Size = ((System.Drawing.Size)(resources.GetObject("label_creationTime.Size")));
			this.label_creationTime.TabIndex = ((int)(resources.GetObject("label_creationTime.TabIndex")));
			this.label_creationTime.Text = resources.GetString("label_creationTime.Text");
			this.label_creationTime.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_creationTime.TextAlign")));
			this.toolTip.SetToolTip(this.label_creationTime, resources.GetString("label_creationTime.ToolTip"));
			this.label_creationTime.Visible = ((bool)(resources.GetObject("label_creationTime.Visible")));
			// 
			// label_creationTime_label
			// 
			this.label_creationTime_label.AccessibleDescription = resources.GetString("label_creationTime_label.AccessibleDescription");
			this.label_creationTime_label.AccessibleName = resources.GetString("label_creationTime_label.AccessibleName");
			this.label_creationTime_label.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label_creationTime_label.Anchor")));
			this.label_creationTime_label.AutoSize = ((bool)(resources.GetObject("label_creationTime_label.AutoSize")));
			this.label_creationTime_label.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label_creationTime_label.Dock")));
			this.label_creationTime_label.Enabled = ((bool)(resources.GetObject("label_creationTime_label.Enabled")));
			this.label_creationTime_label.Font = ((System.Drawing.Font)(resources.GetObject("label_creationTime_label.Font")));
			this.label_creationTime_label.Image = ((System.Drawing.Image)(resources.GetObject("label_creationTime_label.Image")));
			this.label_creationTime_label.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_creationTime_label.ImageAlign")));
			this.label_creationTime_label.ImageIndex = ((int)(resources.GetObject("label_creationTime_label.ImageIndex")));
			this.label_creationTime_label.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label_creationTime_label.ImeMode")));
			this.label_creationTime_label.Location = ((System.Drawing.Point)(resources.GetObject("label_creationTime_label.Location")));
			this.label_creationTime_label.Name = "label_creationTime_label";
			this.label_creationTime_label.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label_creationTime_label.RightToLeft")));
			this.label_creationTime_label.Size = ((System.Drawing.Size)(resources.GetObject("label_creationTime_label.Size")));
			this.label_creationTime_label.TabIndex = ((int)(resources.GetObject("label_creationTime_label.TabIndex")));
			this.label_creationTime_label.Text = resources.GetString("label_creationTime_label.Text");
			this.label_creationTime_label.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_creationTime_label.TextAlign")));
			this.toolTip.SetToolTip(this.label_creationTime_label, resources.GetString("label_creationTime_label.ToolTip"));
			this.label_creationTime_label.Visible = ((bool)(resources.GetObject("label_creationTime_label.Visible")));
			// 
			// FileInformationPanel
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.label_creationTime);
			this.Controls.Add(this.label_creationTime_label);
			this.Controls.Add(this.label_lastWriteTime);
			this.Controls.Add(this.label_size);
			this.Controls.Add(this.label_lastWriteTime_label);
			this.Controls.Add(this.pathLabel_name);
			this.Controls.Add(this.label_size_label);
			this.Controls.Add(this.linkLabel_open);
			this.Controls.Add(this.pictureBox_icon);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "FileInformationPanel";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.ResumeLayout(false);

		}
		#endregion

		private void linkLabel_open_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The path is wrapped in double quotes so a path containing spaces reaches xdg-open as
			// one argument.
			Process.Start(new ProcessStartInfo("xdg-open", "\"" + FilePath + "\""));
		}

		private void linkLabel_open_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Only a right-button release opens the menu, placed at the link's lower-left corner
			// so it drops just below the link.
			if ((e.Button & System.Windows.Forms.MouseButtons.Right)!=0)
			{
                // The menu is built on the first right-click after FilePath is set, for that path.
                if (!menuCreated)
                {
                    // If this call throws, menuCreated stays false, so the next right-click tries
                    // to build the menu again.
                    GreplaceApplication.MainForm.ContextMenuHandler.CreateContextMenu(ItemIDList.FromPath(FilePath, Handle));
                    menuCreated = true;
                }

				// Show ShellContextMenu
                GreplaceApplication.MainForm.ContextMenuHandler.ShowContextMenu((Control)sender, new Point(0, ((Control)sender).Height)); 
			}
		}

	}
}
