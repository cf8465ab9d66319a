/*
 * Builds the search settings panel of a grep-and-replace tool. The panel holds a folder, file
 * patterns, find text and replace text, each typed into a combo box whose items form that field's
 * history. Every edit, selection or validation in any box, and every regex-mode change on the
 * assigned OptionPanel, runs ValidateSettings. That method re-checks each field by building the
 * real thing (a folder listing, a Regex, a replacer) and catching the exception. A failing field
 * shows a red hint link whose Tag holds the message, shown in a balloon when clicked, and each
 * start button is enabled only when its inputs pass. Clicking a start button pushes the current
 * values to the top of their histories, then raises BeginGrep or BeginReplace.
 */
using System;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using CybeRix.Greplace.Replacers;
using CybeRix.Greplace.Evaluators;


namespace CybeRix.Greplace.MainFormPanels {
	public class SettingPanel : System.Windows.Forms.UserControl {
		/// <summary>
		/// Singleline lets "." also match line breaks. Multiline lets ^ and $ match at every line.
		/// </summary>
		public const RegexOptions DefaultRegexOption = RegexOptions.Multiline | RegexOptions.Compiled | RegexOptions.Singleline;
		/// <summary>
		/// Red hint links, one per input; each validator shows its own link on failure and hides it
		/// on success, storing the failure message in the link's Tag.
		/// </summary>
		private System.Windows.Forms.LinkLabel linkLabel_replaceText_validator;
		private System.Windows.Forms.LinkLabel linkLabel_grepText_validator;
		private System.Windows.Forms.LinkLabel linkLabel_filePatterns_validator;
		private System.Windows.Forms.LinkLabel linkLabel_directory_validator;
		private System.Windows.Forms.Label label_headlines;
		/// <summary>
		/// These links open the regex snippet menus for the find and replace boxes;
		/// ValidateSettings enables them only in UseRegex mode.
		/// </summary>
		private System.Windows.Forms.LinkLabel linkLabel_replaceText_refer;
		private System.Windows.Forms.LinkLabel linkLabel_grepText_refer;
		private System.Windows.Forms.Button button_beginReplace;
		private System.Windows.Forms.Button button_beginGrep;
		/// <summary>
		/// Each box's Text is the value behind the matching public property, and its Items list is
		/// that value's history, kept most recent first by BringStringToTopOfComboBox.
		/// </summary>
		private EditComboBox comboBox_replaceText;
		private EditComboBox comboBox_grepText;
		private EditComboBox comboBox_filePatterns;
		private EditComboBox comboBox_directory;
		private System.Windows.Forms.Label label_replaceText_label;
		private System.Windows.Forms.Label label_grepText_label;
		private System.Windows.Forms.Label label_filePatterns_label;
		private System.Windows.Forms.Label label_directory_label;
		/// <summary>
		/// Owns the snippet menus and the text box that a chosen snippet goes into; the two refer
		/// links retarget it before opening a menu.
		/// </summary>
		private RegexReferrer regexReferrer;
		private System.Windows.Forms.ToolTip toolTip;
		private IContainer components;

		/// <summary>
		/// Backing delegates for the three public events, filled through explicit add and remove
		/// accessors; each stays null until someone subscribes, so every raise checks for null
		/// first.
		/// </summary>
		private EventHandler ReplaceTextChangedHandler;
		private EventHandler BeginGrepHandler;
		private EventHandler BeginReplaceHandler;
		/// <summary>
		/// Set by the owner through Options; GrepRegex and Replacer dereference it directly, so it
		/// must be assigned before either is read.
		/// </summary>
		private OptionPanel options;

		/// <summary>
		/// Only builds the child controls; the Options subscription and the default folder wait for
		/// OnHandleCreated.
		/// </summary>
		public SettingPanel() {
			InitializeComponent();
		}
		/// <summary>
		/// The tooltip was created inside components, so disposing the container releases it; the
		/// base call disposes the child controls.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing && (components != null) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SettingPanel));
			this.linkLabel_replaceText_validator = new System.Windows.Forms.LinkLabel();
			this.linkLabel_grepText_validator = new System.Windows.Forms.LinkLabel();
			this.linkLabel_filePatterns_validator = new System.Windows.Forms.LinkLabel();
			this.linkLabel_directory_validator = new System.Windows.Forms.LinkLabel();
			this.label_headlines = new System.Windows.Forms.Label();
			this.linkLabel_replaceText_refer = new System.Windows.Forms.LinkLabel();
			this.linkLabel_grepText_refer = new System.Windows.Forms.LinkLabel();
			this.button_beginReplace = new System.Windows.Forms.Button();
			this.button_beginGrep = new System.Windows.Forms.Button();
			this.comboBox_replaceText = new System.Windows.Forms.EditComboBox();
			this.comboBox_grepText = new System.Windows.Forms.EditComboBox();
			this.comboBox_filePatterns = new System.Windows.Forms.EditComboBox();
			this.comboBox_directory = new System.Windows.Forms.EditComboBox();
			this.label_replaceText_label = new System.Windows.Forms.Label();
			this.label_grepText_label = new System.Windows.Forms.Label();
			this.label_filePatterns_label = new System.Windows.Forms.Label();
			this.label_directory_label = new System.Windows.Forms.Label();
			this.regexReferrer = new RegexReferrer();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// linkLabel_replaceText_validator
			// 
			this.linkLabel_replaceText_validator.AccessibleDescription = resources.GetString("linkLabel_replaceText_validator.AccessibleDescription");
			this.linkLabel_replaceText_validator.AccessibleName = resources.GetString("linkLabel_replaceText_validator.AccessibleName");
			this.linkLabel_replaceText_validator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("linkLabel_replaceText_validator.Anchor")));
			this.linkLabel_replaceText_validator.AutoSize = ((bool)(resources.GetObject("linkLabel_replaceText_validator.AutoSize")));
			this.linkLabel_replaceText_validator.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("linkLabel_replaceText_validator.Dock")));
			this.linkLabel_replaceText_validator.Enabled = ((bool)(resources.GetObject("linkLabel_replaceText_validator.Enabled")));
			this.linkLabel_replaceText_validator.Font = ((System.Drawing.Font)(resources.GetObject("linkLabel_replaceText_validator.Font")));
			this.linkLabel_replaceText_validator.Image = ((System.Drawing.Image)(resources.GetObject("linkLabel_replaceText_validator.Image")));
			this.linkLabel_replaceText_validator.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkLabel_replaceText_validator.ImageAlign")));
			this.linkLabel_replaceText_validator.ImageIndex = ((int)(resources.GetObject("linkLabel_replaceText_validator.ImageIndex")));
			this.linkLabel_replaceText_validator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("linkLabel_replaceText_validator.ImeMode")));
			this.linkLabel_replaceText_validator.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("linkLabel_replaceText_validator.LinkArea")));
			this.linkLabel_replaceText_validator.LinkColor = System.Drawing.Color.Red;
			this.linkLabel_replaceText_validator.Location = ((System.Drawing.Point)(resources.GetObject("linkLabel_replaceText_validator.Location")));
			this.linkLabel_replaceText_validator.Name = "linkLabel_replaceText_validator";
			this.linkLabel_replaceText_validator.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("linkLabel_replaceText_validator.RightToLeft")));
			this.linkLabel_replaceText_validator.Size = ((System.Drawing.Size)(resources.GetObject("linkLabel_replaceText_validator.Size")));
			this.linkLabel_replaceText_validator.TabIndex = ((int)(resources.GetObject("linkLabel_replaceText_validator.TabIndex")));
			this.linkLabel_replaceText_validator.TabStop = true;
			this.linkLabel_replaceText_validator.Text = resources.GetString("linkLabel_replaceText_validator.Text");
			this.linkLabel_replaceText_validator.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkLabel_replaceText_validator.TextAlign")));
			this.toolTip.SetToolTip(this.linkLabel_replaceText_validator, resources.GetString("linkLabel_replaceText_validator.ToolTip"));
			this.linkLabel_replaceText_validator.Visible = ((bool)(resources.GetObject("linkLabel_replaceText_validator.Visible")));
			this.linkLabel_replaceText_validator.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_replaceText_validator_LinkClicked);
			// 
			// linkLabel_grepText_validator
			// 
			this.linkLabel_grepText_validator.AccessibleDescription = resources.GetString("linkLabel_grepText_validator.AccessibleDescription");
			this.linkLabel_grepText_validator.AccessibleName = resources.GetString("linkLabel_grepText_validator.AccessibleName");
			this.linkLabel_grepText_validator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("linkLabel_grepText_validator.Anchor")));
			this.linkLabel_grepText_validator.AutoSize = ((bool)(resources.GetObject("linkLabel_grepText_validator.AutoSize")));
			this.linkLabel_grepText_validator.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("linkLabel_grepText_validator.Dock")));
			this.linkLabel_grepText_validator.Enabled = ((bool)(resources.GetObject("linkLabel_grepText_validator.Enabled")));
			this.linkLabel_grepText_validator.Font = ((System.Drawing.Font)(resources.GetObject("linkLabel_grepText_validator.Font")));
			this.linkLabel_grepText_validator.Image = ((System.Drawing.Image)(resources.GetObject("linkLabel_grepText_validator.Image")));
			this.linkLabel_grepText_validator.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkLabel_grepText_validator.ImageAlign")));
			this.linkLabel_grepText_validator.ImageIndex = ((int)(resources.GetObject("linkLabel_grepText_validator.ImageIndex")));
			this.linkLabel_grepText_validator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("linkLabel_grepText_validator.ImeMode")));
			this.linkLabel_grepText_validator.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("linkLabel_grepText_validator.LinkArea")));
			this.linkLabel_grepText_validator.LinkColor = System.Drawing.Color.Red;
			this.linkLabel_grepText_validator.Location = ((System.Drawing.Point)(resources.GetObject("linkLabel_grepText_validator.Location")));
			this.linkLabel_grepText_validator.Name = "linkLabel_grepText_validator";
			this.linkLabel_grepText_validator.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("linkLabel_grepText_validator.RightToLeft")));
			this.linkLabel_grepText_validator.Size = ((System.Drawing.Size)(resources.GetObject("linkLabel_grepText_validator.Size")));
			this.linkLabel_grepText_validator.TabIndex = ((int)(resources.GetObject("linkLabel_grepText_validator.TabIndex")));
			this.linkLabel_grepText_validator.TabStop = true;
			this.linkLabel_grepText_validator.Text = resources.GetString("linkLabel_grepText_validator.Text");
			this.linkLabel_grepText_validator.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkLabel_grepText_validator.TextAlign")));
			this.toolTip.SetToolTip(this.linkLabel_grepText_validator, resources.GetString("linkLabel_grepText_validator.ToolTip"));
			this.linkLabel_grepText_validator.Visible = ((bool)(resources.GetObject("linkLabel_grepText_validator.Visible")));
			this.linkLabel_grepText_validator.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_grepText_validator_LinkClicked);
			// 
			// linkLabel_filePatterns_validator
			// 
			this.linkLabel_filePatterns_validator.AccessibleDescription = resources.GetString("linkLabel_filePatterns_validator.AccessibleDescription");
			this.linkLabel_filePatterns_validator.AccessibleName = resources.GetString("linkLabel_filePatterns_validator.AccessibleName");
			this.linkLabel_filePatterns_validator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("linkLabel_filePatterns_validator.Anchor")));
			this.linkLabel_filePatterns_validator.AutoSize = ((bool)(resources.GetObject("linkLabel_filePatterns_validator.AutoSize")));
			this.linkLabel_filePatterns_validator.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("linkLabel_filePatterns_validator.Dock")));
			this.linkLabel_filePatterns_validator.Enabled = ((bool)(resources.GetObject("linkLabel_filePatterns_validator.Enabled")));
			this.linkLabel_filePatterns_validator.Font = ((System.Drawing.Font)(resources.GetObject("linkLabel_filePatterns_validator.Font")));
			this.linkLabel_filePatterns_validator.Image = ((System.Drawing.Image)(resources.GetObject("linkLabel_filePatterns_validator.Image")));
			this.linkLabel_filePatterns_validator.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkLabel_filePatterns_validator.ImageAlign")));
			this.linkLabel_filePatterns_validator.ImageIndex = ((int)(resources.GetObject("linkLabel_filePatterns_validator.ImageIndex")));
			this.linkLabel_filePatterns_validator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("linkLabel_filePatterns_validator.ImeMode")));
			this.linkLabel_filePatterns_validator.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("linkLabel_filePatterns_validator.LinkArea")));
			this.linkLabel_filePatterns_validator.LinkColor = System.Drawing.Color.Red;
			this.linkLabel_filePatterns_validator.Location = ((System.Drawing.Point)(resources.GetObject("linkLabel_filePatterns_validator.Location")));
			this.linkLabel_filePatterns_validator.Name = "linkLabel_filePatterns_validator";
			this.linkLabel_filePatterns_validator.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("linkLabel_filePatterns_validator.RightToLeft")));
			this.linkLabel_filePatterns_validator.Size = ((System.Drawing.Size)(resources.GetObject("linkLabel_filePatterns_validator.Size")));
			this.linkLabel_filePatterns_validator.TabIndex = ((int)(resources.GetObject("linkLabel_filePatterns_validator.TabIndex")));
			this.linkLabel_filePatterns_validator.TabStop = true;
			this.linkLabel_filePatterns_validator.Text = resources.GetString("linkLabel_filePatterns_validator.Text");
			this.linkLabel_filePatterns_validator.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkLabel_filePatterns_validator.TextAlign")));
			this.toolTip.SetToolTip(this.linkLabel_filePatterns_validator, resources.GetString("linkLabel_filePatterns_validator.ToolTip"));
			this.linkLabel_filePatterns_validator.Visible = ((bool)(resources.GetObject("linkLabel_filePatterns_validator.Visible")));
			this.linkLabel_filePatterns_validator.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_filePatterns_validator_LinkClicked);
			// 
			// linkLabel_directory_validator
			// 
			this.linkLabel_directory_validator.AccessibleDescription = resources.GetString("linkLabel_directory_validator.AccessibleDescription");
			this.linkLabel_directory_validator.AccessibleName = resources.GetString("linkLabel_directory_validator.AccessibleName");
			this.linkLabel_directory_validator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("linkLabel_directory_validator.Anchor")));
			this.linkLabel_directory_validator.AutoSize = ((bool)(resources.GetObject("linkLabel_directory_validator.AutoSize")));
			this.linkLabel_directory_validator.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("linkLabel_directory_validator.Dock")));
			this.linkLabel_directory_validator.Enabled = ((bool)(resources.GetObject("linkLabel_directory_validator.Enabled")));
			this.linkLabel_directory_validator.Font = ((System.Drawing.Font)(resources.GetObject("linkLabel_directory_validator.Font")));
			this.linkLabel_directory_validator.Image = ((System.Drawing.Image)(resources.GetObject("linkLabel_directory_validator.Image")));
			this.linkLabel_directory_validator.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkLabel_directory_validator.ImageAlign")));
			this.linkLabel_directory_validator.ImageIndex = ((int)(resources.GetObject("linkLabel_directory_validator.ImageIndex")));
			this.linkLabel_directory_validator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("linkLabel_directory_validator.ImeMode")));
			this.linkLabel_directory_validator.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("linkLabel_directory_validator.LinkArea")));
			this.linkLabel_directory_validator.LinkColor = System.Drawing.Color.Red;
			this.linkLabel_directory_validator.Location = ((System.Drawing.Point)(resources.GetObject("linkLabel_directory_validator.Location")));
			this.linkLabel_directory_validator.Name = "linkLabel_directory_validator";
			this.linkLabel_directory_validator.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("linkLabel_directory_validator.RightToLeft")));
			this.linkLabel_directory_validator.Size = ((System.Drawing.Size)(resources.GetObject("linkLabel_directory_validator.Size")));
			this.linkLabel_directory_validator.TabIndex = ((int)(resources.GetObject("linkLabel_directory_validator.TabIndex")));
			this.linkLabel_directory_validator.TabStop = true;
			this.linkLabel_directory_validator.Text = resources.GetString("linkLabel_directory_validator.Text");
			this.linkLabel_directory_validator.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkLabel_directory_validator.TextAlign")));
			this.toolTip.SetToolTip(this.linkLabel_directory_validator, resources.GetString("linkLabel_directory_validator.ToolTip"));
			this.linkLabel_directory_validator.Visible = ((bool)(resources.GetObject("linkLabel_directory_validator.Visible")));
			this.linkLabel_directory_validator.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_directory_validator_LinkClicked);
			// 
			// label_headlines
			// 
			this.label_headlines.AccessibleDescription = resources.GetString("label_headlines.AccessibleDescription");
			this.label_headlines.AccessibleName = resources.GetString("label_headlines.AccessibleName");
			this.label_headlines.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label_headlines.Anchor")));
			this.label_headlines.AutoSize = ((bool)(resources.GetObject("label_headlines.AutoSize")));
			this.label_headlines.BackColor = System.Drawing.Color.Navy;
			this.label_headlines.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label_headlines.Dock")));
			this.label_headlines.Enabled = ((bool)(resources.GetObject("label_headlines.Enabled")));
			this.label_headlines.Font = ((System.Drawing.Font)(resources.GetObject("label_headlines.Font")));
			this.label_headlines.ForeColor = System.Drawing.Color.White;
			this.label_headlines.Image = ((System.Drawing.Image)(resources.GetObject("label_headlines.Image")));
			this.label_headlines.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_headlines.ImageAlign")));
			this.label_headlines.ImageIndex = ((int)(resources.GetObject("label_headlines.ImageIndex")));
			this.label_headlines.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label_headlines.ImeMode")));
			this.label_headlines.Location = ((System.Drawing.Point)(resources.GetObject("label_headlines.Location")));
			this.label_headlines.Name = "label_headlines";
			this.label_headlines.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label_headlines.RightToLeft")));
			this.label_headlines.Size = ((System.Drawing.Size)(resources.GetObject("label_headlines.Size")));
			this.label_headlines.TabIndex = ((int)(resources.GetObject("label_headlines.TabIndex")));
			this.label_headlines.Text = resources.GetString("label_headlines.Text");
			this.label_headlines.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_headlines.TextAlign")));
			this.toolTip.SetToolTip(this.label_headlines, resources.GetString("label_headlines.ToolTip"));
			this.label_headlines.Visible = ((bool)(resources.GetObject("label_headlines.Visible")));
			// 
			// linkLabel_replaceText_refer
			// 
			this.linkLabel_replaceText_refer.AccessibleDescription = resources.GetString("linkLabel_replaceText_refer.AccessibleDescription");
			this.linkLabel_replaceText_refer.AccessibleName = resources.GetString("linkLabel_replaceText_refer.AccessibleName");
			this.linkLabel_replaceText_refer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("linkLabel_replaceText_refer.Anchor")));
			this.linkLabel_replaceText_refer.AutoSize = ((bool)(resources.GetObject("linkLabel_replaceText_refer.AutoSize")));
			this.linkLabel_replaceText_refer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("linkLabel_replaceText_refer.Dock")));
			this.linkLabel_replaceText_refer.Enabled = ((bool)(resources.GetObject("linkLabel_replaceText_refer.Enabled")));
			this.linkLabel_replaceText_refer.Font = ((System.Drawing.Font)(resources.GetObject("linkLabel_replaceText_refer.Font")));
			this.linkLabel_replaceText_refer.Image = ((System.Drawing.Image)(resources.GetObject("linkLabel_replaceText_refer.Image")));
			this.linkLabel_replaceText_refer.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkLabel_replaceText_refer.ImageAlign")));
			this.linkLabel_replaceText_refer.ImageIndex = ((int)(resources.GetObject("linkLabel_replaceText_refer.ImageIndex")));
			this.linkLabel_replaceText_refer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("linkLabel_replaceText_refer.ImeMode")));
			this.linkLabel_replaceText_refer.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("linkLabel_replaceText_refer.LinkArea")));
			this.linkLabel_replaceText_refer.Location = ((System.Drawing.Point)(resources.GetObject("linkLabel_replaceText_refer.Location")));
			this.linkLabel_replaceText_refer.Name = "linkLabel_replaceText_refer";
			this.linkLabel_replaceText_refer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("linkLabel_replaceText_refer.RightToLeft")));
			this.linkLabel_replaceText_refer.Size = ((System.Drawing.Size)(resources.GetObject("linkLabel_replaceText_refer.Size")));
			this.linkLabel_replaceText_refer.TabIndex = ((int)(resources.GetObject("linkLabel_replaceText_refer.TabIndex")));
			this.linkLabel_replaceText_refer.TabStop = true;
			this.linkLabel_replaceText_refer.Text = resources.GetString("linkLabel_replaceText_refer.Text");
			this.linkLabel_replaceText_refer.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkLabel_replaceText_refer.TextAlign")));
			this.toolTip.SetToolTip(this.linkLabel_replaceText_refer, resources.GetString("linkLabel_replaceText_refer.ToolTip"));
			this.linkLabel_replaceText_refer.Visible = ((bool)(resources.GetObject("linkLabel_replaceText_refer.Visible")));
			this.linkLabel_replaceText_refer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_replaceText_refer_LinkClicked);
			// 
			// linkLabel_grepText_refer
			// 
			this.linkLabel_grepText_refer.AccessibleDescription = resources.GetString("linkLabel_grepText_refer.AccessibleDescription");
			this.linkLabel_grepText_refer.AccessibleName = resources.GetString("linkLabel_grepText_refer.AccessibleName");
			this.linkLabel_grepText_refer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("linkLabel_grepText_refer.Anchor")));
			this.linkLabel_grepText_refer.AutoSize = ((bool)(resources.GetObject("linkLabel_grepText_refer.AutoSize")));
			this.linkLabel_grepText_refer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("linkLabel_grepText_refer.Dock")));
			this.linkLabel_grepText_refer.Enabled = ((bool)(resources.GetObject("linkLabel_grepText_refer.Enabled")));
			this.linkLabel_grepText_refer.Font = ((System.Drawing.Font)(resources.GetObject("linkLabel_grepText_refer.Font")));
			this.linkLabel_grepText_refer.Image = ((System.Drawing.Image)(resources.GetObject("linkLabel_grepText_refer.Image")));
			this.linkLabel_grepText_refer.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkLabel_grepText_refer.ImageAlign")));
			this.linkLabel_grepText_refer.ImageIndex = ((int)(resources.GetObject("linkLabel_grepText_refer.ImageIndex")));
			this.linkLabel_grepText_refer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("linkLabel_grepText_refer.ImeMode")));
			this.linkLabel_grepText_refer.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("linkLabel_grepText_refer.LinkArea")));
			this.linkLabel_grepText_refer.Location = ((System.Drawing.Point)(resources.GetObject("linkLabel_grepText_refer.Location")));
			this.linkLabel_grepText_refer.Name = "linkLabel_grepText_refer";
			this.linkLabel_grepText_refer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("linkLabel_grepText_refer.RightToLeft")));
			this.linkLabel_grepText_refer.Size = ((System.Drawing.Size)(resources.GetObject("linkLabel_grepText_refer.Size")));
			this.linkLabel_grepText_refer.TabIndex = ((int)(resources.GetObject("linkLabel_grepText_refer.TabIndex")));
			this.linkLabel_grepText_refer.TabStop = true;
			this.linkLabel_grepText_refer.Text = resources.GetString("linkLabel_grepText_refer.Text");
			this.linkLabel_grepText_refer.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkLabel_grepText_refer.TextAlign")));
			this.toolTip.SetToolTip(this.linkLabel_grepText_refer, resources.GetString("linkLabel_grepText_refer.ToolTip"));
			this.linkLabel_grepText_refer.Visible = ((bool)(resources.GetObject("linkLabel_grepText_refer.Visible")));
			this.linkLabel_grepText_refer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_grepText_refer_LinkClicked);
			// 
			// button_beginReplace
			// 
			this.button_beginReplace.AccessibleDescription = resources.GetString("button_beginReplace.AccessibleDescription");
			this.button_beginReplace.AccessibleName = resources.GetString("button_beginReplace.AccessibleName");
			this.button_beginReplace.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("button_beginReplace.Anchor")));
			this.button_beginReplace.BackColor = System.Drawing.SystemColors.Control;
			this.button_beginReplace.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_beginReplace.BackgroundImage")));
			this.button_beginReplace.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("button_beginReplace.Dock")));
			this.button_beginReplace.Enabled = ((bool)(resources.GetObject("button_beginReplace.Enabled")));
			this.button_beginReplace.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("button_beginReplace.FlatStyle")));
			this.button_beginReplace.Font = ((System.Drawing.Font)(resources.GetObject("button_beginReplace.Font")));
			this.button_beginReplace.ForeColor = System.Drawing.SystemColors.ControlText;
			this.button_beginReplace.Image = ((System.Drawing.Image)(resources.GetObject("button_beginReplace.Image")));
			this.button_beginReplace.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button_beginReplace.ImageAlign")));
			this.button_beginReplace.ImageIndex = ((int)(resources.GetObject("button_beginReplace.ImageIndex")));
			this.button_beginReplace.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("button_beginReplace.ImeMode")));
			this.button_beginReplace.Location = ((System.Drawing.Point)(resources.GetObject("button_beginReplace.Location")));
			this.button_beginReplace.Name = "button_beginReplace";
			this.button_beginReplace.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("button_beginReplace.RightToLeft")));
			this.button_beginReplace.Size = ((System.Drawing.Size)(resources.GetObject("button_beginReplace.Size")));
			this.button_beginReplace.TabIndex = ((int)(resources.GetObject("button_beginReplace.TabIndex")));
			this.button_beginReplace.Text = resources.GetString("button_beginReplace.Text");
			this.button_beginReplace.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button_beginReplace.TextAlign")));
			this.toolTip.SetToolTip(this.button_beginReplace, resources.GetString("button_beginReplace.ToolTip"));
			this.button_beginReplace.Visible = ((bool)(resources.GetObject("button_beginReplace.Visible")));
			this.button_beginReplace.Click += new System.EventHandler(this.button_beginReplace_Click);
			// 
			// button_beginGrep
			// 
			this.button_beginGrep.AccessibleDescription = resources.GetString("button_beginGrep.AccessibleDescription");
			this.button_beginGrep.AccessibleName = resources.GetString("button_beginGrep.AccessibleName");
			this.button_beginGrep.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("button_beginGrep.Anchor")));
			this.button_beginGrep.BackColor = System.Drawing.SystemColors.Control;
			this.button_beginGrep.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_beginGrep.BackgroundImage")));
			this.button_beginGrep.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("button_beginGrep.Dock")));
			this.button_beginGrep.Enabled = ((bool)(resources.GetObject("button_beginGrep.Enabled")));
			this.button_beginGrep.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("button_beginGrep.FlatStyle")));
			this.button_beginGrep.Font = ((System.Drawing.Font)(resources.GetObject("button_beginGrep.Font")));
			this.button_beginGrep.ForeColor = System.Drawing.SystemColors.ControlText;
			this.button_beginGrep.Image = ((System.Drawing.Image)(resources.GetObject("button_beginGrep.Image")));
			this.button_beginGrep.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button_beginGrep.ImageAlign")));
			this.button_beginGrep.ImageIndex = ((int)(resources.GetObject("button_beginGrep.ImageIndex")));
			this.button_beginGrep.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("button_beginGrep.ImeMode")));
			this.button_beginGrep.Location = ((System.Drawing.Point)(resources.GetObject("button_beginGrep.Location")));
			this.button_beginGrep.Name = "button_beginGrep";
			this.button_beginGrep.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("button_beginGrep.RightToLeft")));
			this.button_beginGrep.Size = ((System.Drawing.Size)(resources.GetObject("button_beginGrep.Size")));
			this.button_beginGrep.TabIndex = ((int)(resources.GetObject("button_beginGrep.TabIndex")));
			this.button_beginGrep.Text = resources.GetString("button_beginGrep.Text");
			this.button_beginGrep.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button_beginGrep.TextAlign")));
			this.toolTip.SetToolTip(this.button_beginGrep, resources.GetString("button_beginGrep.ToolTip"));
			this.button_beginGrep.Visible = ((bool)(resources.GetObject("button_beginGrep.Visible")));
			this.button_beginGrep.Click += new System.EventHandler(this.button_beginGrep_Click);
			// 
			// comboBox_replaceText
			// 
			this.comboBox_replaceText.AccessibleDescription = resources.GetString("comboBox_replaceText.AccessibleDescription");
			this.comboBox_replaceText.AccessibleName = resources.GetString("comboBox_replaceText.AccessibleName");
			this.comboBox_replaceText.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboBox_replaceText.Anchor")));
			this.comboBox_replaceText.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboBox_replaceText.BackgroundImage")));
			this.comboBox_replaceText.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox_replaceText.Dock")));
			this.comboBox_replaceText.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBox_replaceText.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_replaceText.DropDownWidth = 120;
			this.comboBox_replaceText.Enabled = ((bool)(resources.GetObject("comboBox_replaceText.Enabled")));
			this.comboBox_replaceText.Font = ((System.Drawing.Font)(resources.GetObject("comboBox_replaceText.Font")));
			this.comboBox_replaceText.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBox_replaceText.ImeMode")));
			this.comboBox_replaceText.IntegralHeight = ((bool)(resources.GetObject("comboBox_replaceText.IntegralHeight")));
			this.comboBox_replaceText.ItemHeight = ((int)(resources.GetObject("comboBox_replaceText.ItemHeight")));
			this.comboBox_replaceText.LineCount = 3;
			this.comboBox_replaceText.Location = ((System.Drawing.Point)(resources.GetObject("comboBox_replaceText.Location")));
			this.comboBox_replaceText.MaxDropDownItems = ((int)(resources.GetObject("comboBox_replaceText.MaxDropDownItems")));
			this.comboBox_replaceText.MaxLength = ((int)(resources.GetObject("comboBox_replaceText.MaxLength")));
			this.comboBox_replaceText.Name = "comboBox_replaceText";
			this.comboBox_replaceText.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBox_replaceText.RightToLeft")));
			this.comboBox_replaceText.Size = ((System.Drawing.Size)(resources.GetObject("comboBox_replaceText.Size")));
			this.comboBox_replaceText.TabIndex = ((int)(resources.GetObject("comboBox_replaceText.TabIndex")));
			this.comboBox_replaceText.TabStop = false;
			this.comboBox_replaceText.Text = resources.GetString("comboBox_replaceText.Text");
			this.toolTip.SetToolTip(this.comboBox_replaceText, resources.GetString("comboBox_replaceText.ToolTip"));
			this.comboBox_replaceText.Visible = ((bool)(resources.GetObject("comboBox_replaceText.Visible")));
			this.comboBox_replaceText.Validating += new System.ComponentModel.CancelEventHandler(this.comboBox_replaceText_Validating);
			this.comboBox_replaceText.TextChanged += new System.EventHandler(this.comboBox_replaceText_TextChanged);
			this.comboBox_replaceText.SelectedIndexChanged += new System.EventHandler(this.comboBox_replaceText_SelectedIndexChanged);
			// 
			// comboBox_grepText
			// 
			this.comboBox_grepText.AccessibleDescription = resources.GetString("comboBox_grepText.AccessibleDescription");
			this.comboBox_grepText.AccessibleName = resources.GetString("comboBox_grepText.AccessibleName");
			this.comboBox_grepText.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboBox_grepText.Anchor")));
			this.comboBox_grepText.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboBox_grepText.BackgroundImage")));
			this.comboBox_grepText.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox_grepText.Dock")));
			this.comboBox_grepText.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBox_grepText.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_grepText.DropDownWidth = 120;
			this.comboBox_grepText.Enabled = ((bool)(resources.GetObject("comboBox_grepText.Enabled")));
			this.comboBox_grepText.Font = ((System.Drawing.Font)(resources.GetObject("comboBox_grepText.Font")));
			this.comboBox_grepText.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBox_grepText.ImeMode")));
			this.comboBox_grepText.IntegralHeight = ((bool)(resources.GetObject("comboBox_grepText.IntegralHeight")));
			this.comboBox_grepText.ItemHeight = ((int)(resources.GetObject("comboBox_grepText.ItemHeight")));
			this.comboBox_grepText.LineCount = 3;
			this.comboBox_grepText.Location = ((System.Drawing.Point)(resources.GetObject("comboBox_grepText.Location")));
			this.comboBox_grepText.MaxDropDownItems = ((int)(resources.GetObject("comboBox_grepText.MaxDropDownItems")));
			this.comboBox_grepText.MaxLength = ((int)(resources.GetObject("comboBox_grepText.MaxLength")));
			this.comboBox_grepText.Name = "comboBox_grepText";
			this.comboBox_grepText.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBox_grepText.RightToLeft")));
			this.comboBox_grepText.Size = ((System.Drawing.Size)(resources.GetObject("comboBox_grepText.Size")));
			this.comboBox_grepText.TabIndex = ((int)(resources.GetObject("comboBox_grepText.TabIndex")));
			this.comboBox_grepText.TabStop = false;
			this.comboBox_grepText.Text = resources.GetString("comboBox_grepText.Text");
			this.toolTip.SetToolTip(this.comboBox_grepText, resources.GetString("comboBox_grepText.ToolTip"));
			this.comboBox_grepText.Visible = ((bool)(resources.GetObject("comboBox_grepText.Visible")));
			this.comboBox_grepText.Validating += new System.ComponentModel.CancelEventHandler(this.comboBox_grepText_Validating);
			this.comboBox_grepText.TextChanged += new System.EventHandler(this.comboBox_grepText_TextChanged);
			this.comboBox_grepText.SelectedIndexChanged += new System.EventHandler(this.comboBox_grepText_SelectedIndexChanged);
			// 
			// comboBox_filePatterns
			// 
			this.comboBox_filePatterns.AccessibleDescription = resources.GetString("comboBox_filePatterns.AccessibleDescription");
			this.comboBox_filePatterns.AccessibleName = resources.GetString("comboBox_filePatterns.AccessibleName");
			this.comboBox_filePatterns.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboBox_filePatterns.Anchor")));
			this.comboBox_filePatterns.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboBox_filePatterns.BackgroundImage")));
			this.comboBox_filePatterns.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox_filePatterns.Dock")));
			this.comboBox_filePatterns.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBox_filePatterns.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_filePatterns.DropDownWidth = 120;
			this.comboBox_filePatterns.Enabled = ((bool)(resources.GetObject("comboBox_filePatterns.Enabled")));
			this.comboBox_filePatterns.Font = ((System.Drawing.Font)(resources.GetObject("comboBox_filePatterns.Font")));
			this.comboBox_filePatterns.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBox_filePatterns.ImeMode")));
			this.comboBox_filePatterns.IntegralHeight = ((bool)(resources.GetObject("comboBox_filePatterns.IntegralHeight")));
			this.comboBox_filePatterns.ItemHeight = ((int)(resources.GetObject("comboBox_filePatterns.ItemHeight")));
			this.comboBox_filePatterns.Location = ((System.Drawing.Point)(resources.GetObject("comboBox_filePatterns.Location")));
			this.comboBox_filePatterns.MaxDropDownItems = ((int)(resources.GetObject("comboBox_filePatterns.MaxDropDownItems")));
			this.comboBox_filePatterns.MaxLength = ((int)(resources.GetObject("comboBox_filePatterns.MaxLength")));
			this.comboBox_filePatterns.Name = "comboBox_filePatterns";
			this.comboBox_filePatterns.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBox_filePatterns.RightToLeft")));
			this.comboBox_filePatterns.Size = ((System.Drawing.Size)(resources.GetObject("comboBox_filePatterns.Size")));
			this.comboBox_filePatterns.TabIndex = ((int)(resources.GetObject("comboBox_filePatterns.TabIndex")));
			this.comboBox_filePatterns.TabStop = false;
			this.comboBox_filePatterns.Text = resources.GetString("comboBox_filePatterns.Text");
			this.toolTip.SetToolTip(this.comboBox_filePatterns, resources.GetString("comboBox_filePatterns.ToolTip"));
			this.comboBox_filePatterns.Visible = ((bool)(resources.GetObject("comboBox_filePatterns.Visible")));
			this.comboBox_filePatterns.Validating += new System.ComponentModel.CancelEventHandler(this.comboBox_filePatterns_Validating);
			this.comboBox_filePatterns.TextChanged += new System.EventHandler(this.comboBox_filePatterns_TextChanged);
			this.comboBox_filePatterns.SelectedIndexChanged += new System.EventHandler(this.comboBox_filePatterns_SelectedIndexChanged);
			// 
			// comboBox_directory
			// 
			this.comboBox_directory.AccessibleDescription = resources.GetString("comboBox_directory.AccessibleDescription");
			this.comboBox_directory.AccessibleName = resources.GetString("comboBox_directory.AccessibleName");
			this.comboBox_directory.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboBox_directory.Anchor")));
			this.comboBox_directory.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboBox_directory.BackgroundImage")));
			this.comboBox_directory.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox_directory.Dock")));
			this.comboBox_directory.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBox_directory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_directory.DropDownWidth = 120;
			this.comboBox_directory.Enabled = ((bool)(resources.GetObject("comboBox_directory.Enabled")));
			this.comboBox_directory.Font = ((System.Drawing.Font)(resources.GetObject("comboBox_directory.Font")));
			this.comboBox_directory.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBox_directory.ImeMode")));
			this.comboBox_directory.IntegralHeight = ((bool)(resources.GetObject("comboBox_directory.IntegralHeight")));
			this.comboBox_directory.ItemHeight = ((int)(resources.GetObject("comboBox_directory.ItemHeight")));
			this.comboBox_directory.Location = ((System.Drawing.Point)(resources.GetObject("comboBox_directory.Location")));
			this.comboBox_directory.MaxDropDownItems = ((int)(resources.GetObject("comboBox_directory.MaxDropDownItems")));
			this.comboBox_directory.MaxLength = ((int)(resources.GetObject("comboBox_directory.MaxLength")));
			this.comboBox_directory.Name = "comboBox_directory";
			this.comboBox_directory.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBox_directory.RightToLeft")));
			this.comboBox_directory.Size = ((System.Drawing.Size)(resources.GetObject("comboBox_directory.Size")));
			this.comboBox_directory.TabIndex = ((int)(resources.GetObject("comboBox_directory.TabIndex")));
			this.comboBox_directory.TabStop = false;
			this.comboBox_directory.Text = resources.GetString("comboBox_directory.Text");
			this.toolTip.SetToolTip(this.comboBox_directory, resources.GetString("comboBox_directory.ToolTip"));
			this.comboBox_directory.Visible = ((bool)(resources.GetObject("comboBox_directory.Visible")));
			this.comboBox_directory.Validating += new System.ComponentModel.CancelEventHandler(this.comboBox_directory_Validating);
			this.comboBox_directory.TextChanged += new System.EventHandler(this.comboBox_directory_TextChanged);
			this.comboBox_directory.SelectedIndexChanged += new System.EventHandler(this.comboBox_directory_SelectedIndexChanged);
			// 
			// label_replaceText_label
			// 
			this.label_replaceText_label.AccessibleDescription = resources.GetString("label_replaceText_label.AccessibleDescription");
			this.label_replaceText_label.AccessibleName = resources.GetString("label_replaceText_label.AccessibleName");
			this.label_replaceText_label.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label_replaceText_label.Anchor")));
			this.label_replaceText_label.AutoSize = ((bool)(resources.GetObject("label_replaceText_label.AutoSize")));
			this.label_replaceText_label.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label_replaceText_label.Dock")));
			this.label_replaceText_label.Enabled = ((bool)(resources.GetObject("label_replaceText_label.Enabled")));
			this.label_replaceText_label.Font = ((System.Drawing.Font)(resources.GetObject("label_replaceText_label.Font")));
			this.label_replaceText_label.Image = ((System.Drawing.Image)(resources.GetObject("label_replaceText_label.Image")));
			this.label_replaceText_label.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_replaceText_label.ImageAlign")));
			this.label_replaceText_label.ImageIndex = ((int)(resources.GetObject("label_replaceText_label.ImageIndex")));
			this.label_replaceText_label.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label_replaceText_label.ImeMode")));
			this.label_replaceText_label.Location = ((System.Drawing.Point)(resources.GetObject("label_replaceText_label.Location")));
			this.label_replaceText_label.Name = "label_replaceText_label";
			this.label_replaceText_label.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label_replaceText_label.RightToLeft")));
			this.label_replaceText_label.Size = ((System.Drawing.Size)(resources.GetObject("label_replaceText_label.Size")));
			this.label_replaceText_label.TabIndex = ((int)(resources.GetObject("label_replaceText_label.TabIndex")));
			this.label_replaceText_label.Text = resources.GetString("label_replaceText_label.Text");
			this.label_replaceText_label.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_replaceText_label.TextAlign")));
			this.toolTip.SetToolTip(this.label_replaceText_label, resources.GetString("label_replaceText_label.ToolTip"));
			this.label_replaceText_label.Visible = ((bool)(resources.GetObject("label_replaceText_label.Visible")));
			// 
			// label_grepText_label
			// 
			this.label_grepText_label.AccessibleDescription = resources.GetString("label_grepText_label.AccessibleDescription");
			this.label_grepText_label.AccessibleName = resources.GetString("label_grepText_label.AccessibleName");
			this.label_grepText_label.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label_grepText_label.Anchor")));
			this.label_grepText_label.AutoSize = ((bool)(resources.GetObject("label_grepText_label.AutoSize")));
			this.label_grepText_label.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label_grepText_label.Dock")));
			this.label_grepText_label.Enabled = ((bool)(resources.GetObject("label_grepText_label.Enabled")));
			this.label_grepText_label.Font = ((System.Drawing.Font)(resources.GetObject("label_grepText_label.Font")));
			this.label_grepText_label.Image = ((System.Drawing.Image)(resources.GetObject("label_grepText_label.Image")));
			this.label_grepText_label.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_grepText_label.ImageAlign")));
			this.label_grepText_label.ImageIndex = ((int)(resources.GetObject("label_grepText_label.ImageIndex")));
			this.label_grepText_label.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label_grepText_label.ImeMode")));
			this.label_grepText_label.Location = ((System.Drawing.Point)(resources.GetObject("label_grepText_label.Location")));
			this.label_grepText_label.Name = "label_grepText_label";
			this.label_grepText_label.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label_grepText_label.RightToLeft")));
			this.label_grepText_label.Size = ((System.Drawing.Size)(resources.GetObject("label_grepText_label.Size")));
			this.label_grepText_label.TabIndex = ((int)(resources.GetObject("label_grepText_label.TabIndex")));
			this.label_grepText_label.Text = resources.GetString("label_grepText_label.Text");
			this.label_grepText_label.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_grepText_label.TextAlign")));
			this.toolTip.SetToolTip(this.label_grepText_label, resources.GetString("label_grepText_label.ToolTip"));
			this.label_grepText_label.Visible = ((bool)(resources.GetObject("label_grepText_label.Visible")));
			// 
			// label_filePatterns_label
			// 
			this.label_filePatterns_label.AccessibleDescription = resources.GetString("label_filePatterns_label.AccessibleDescription");
			this.label_filePatterns_label.AccessibleName = resources.GetString("label_filePatterns_label.AccessibleName");
			this.label_filePatterns_label.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label_filePatterns_label.Anchor")));
			this.label_filePatterns_label.AutoSize = ((bool)(resources.GetObject("label_filePatterns_label.AutoSize")));
			this.label_filePatterns_label.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label_filePatterns_label.Dock")));
			this.label_filePatterns_label.Enabled = ((bool)(resources.GetObject("label_filePatterns_label.Enabled")));
			this.label_filePatterns_label.Font = ((System.Drawing.Font)(resources.GetObject("label_filePatterns_label.Font")));
			this.label_filePatterns_label.Image = ((System.Drawing.Image)(resources.GetObject("label_filePatterns_label.Image")));
			this.label_filePatterns_label.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_filePatterns_label.ImageAlign")));
			this.label_filePatterns_label.ImageIndex = ((int)(resources.GetObject("label_filePatterns_label.ImageIndex")));
			this.label_filePatterns_label.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label_filePatterns_label.ImeMode")));
			this.label_filePatterns_label.Location = ((System.Drawing.Point)(resources.GetObject("label_filePatterns_label.Location")));
			this.label_filePatterns_label.Name = "label_filePatterns_label";
			this.label_filePatterns_label.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label_filePatterns_label.RightToLeft")));
			this.label_filePatterns_label.Size = ((System.Drawing.Size)(resources.GetObject("label_filePatterns_label.Size")));
			this.label_filePatterns_label.TabIndex = ((int)(resources.GetObject("label_filePatterns_label.TabIndex")));
			this.label_filePatterns_label.Text = resources.GetString("label_filePatterns_label.Text");
			this.label_filePatterns_label.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_filePatterns_label.TextAlign")));
			this.toolTip.SetToolTip(this.label_filePatterns_label, resources.GetString("label_filePatterns_label.ToolTip"));
			this.label_filePatterns_label.Visible = ((bool)(resources.GetObject("label_filePatterns_label.Visible")));
			// 
			// label_directory_label
			// 
			this.label_directory_label.AccessibleDescription = resources.GetString("label_directory_label.AccessibleDescription");
			this.label_directory_label.AccessibleName = resources.GetString("label_directory_label.AccessibleName");
			this.label_directory_label.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label_directory_label.Anchor")));
			this.label_directory_label.AutoSize = ((bool)(resources.GetObject("label_directory_label.AutoSize")));
			this.label_directory_label.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label_directory_label.Dock")));
			this.label_directory_label.Enabled = ((bool)(resources.GetObject("label_directory_label.Enabled")));
			this.label_directory_label.Font = ((System.Drawing.Font)(resources.GetObject("label_directory_label.Font")));
			this.label_directory_label.Image = ((System.Drawing.Image)(resources.GetObject("label_directory_label.Image")));
			this.label_directory_label.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_directory_label.ImageAlign")));
			this.label_directory_label.ImageIndex = ((int)(resources.GetObject("label_directory_label.ImageIndex")));
			this.label_directory_label.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label_directory_label.ImeMode")));
			this.label_directory_label.Location = ((System.Drawing.Point)(resources.GetObject("label_directory_label.Location")));
			this.label_directory_label.Name = "label_directory_label";
			this.label_directory_label.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label_directory_label.RightToLeft")));
			this.label_directory_label.Size = ((System.Drawing.Size)(resources.GetObject("label_directory_label.Size")));
			this.label_directory_label.TabIndex = ((int)(resources.GetObject("label_directory_label.TabIndex")));
			this.label_directory_label.Text = resources.GetString("label_directory_label.Text");
			this.label_directory_label.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_directory_label.TextAlign")));
			this.toolTip.SetToolTip(this.label_directory_label, resources.GetString("label_directory_label.ToolTip"));
			this.label_directory_label.Visible = ((bool)(resources.GetObject("label_directory_label.Visible")));
			// 
			// regexReferrer
			// 
			this.regexReferrer.AccessibleDescription = resources.GetString("regexReferrer.AccessibleDescription");
			this.regexReferrer.AccessibleName = resources.GetString("regexReferrer.AccessibleName");
			this.regexReferrer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("regexReferrer.Anchor")));
			this.regexReferrer.AutoScroll = ((bool)(resources.GetObject("regexReferrer.AutoScroll")));
			this.regexReferrer.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("regexReferrer.AutoScrollMargin")));
			this.regexReferrer.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("regexReferrer.AutoScrollMinSize")));
			this.regexReferrer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("regexReferrer.BackgroundImage")));
			this.regexReferrer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("regexReferrer.Dock")));
			this.regexReferrer.Enabled = ((bool)(resources.GetObject("regexReferrer.Enabled")));
			this.regexReferrer.Font = ((System.Drawing.Font)(resources.GetObject("regexReferrer.Font")));
			this.regexReferrer.GrepTextPreset = new NamedRegex[0];
			this.regexReferrer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("regexReferrer.ImeMode")));
			this.regexReferrer.Location = ((System.Drawing.Point)(resources.GetObject("regexReferrer.Location")));
			this.regexReferrer.Name = "regexReferrer";
			this.regexReferrer.ReplaceTextPreset = new NamedRegex[0];
			this.regexReferrer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("regexReferrer.RightToLeft")));
			this.regexReferrer.Size = ((System.Drawing.Size)(resources.GetObject("regexReferrer.Size")));
			this.regexReferrer.TabIndex = ((int)(resources.GetObject("regexReferrer.TabIndex")));
			this.regexReferrer.TargetTextBox = null;
			this.toolTip.SetToolTip(this.regexReferrer, resources.GetString("regexReferrer.ToolTip"));
			this.regexReferrer.Visible = ((bool)(resources.GetObject("regexReferrer.Visible")));
			// 
			// SettingPanel
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.linkLabel_replaceText_validator);
			this.Controls.Add(this.linkLabel_grepText_validator);
			this.Controls.Add(this.linkLabel_filePatterns_validator);
			this.Controls.Add(this.linkLabel_directory_validator);
			this.Controls.Add(this.label_headlines);
			this.Controls.Add(this.linkLabel_replaceText_refer);
			this.Controls.Add(this.linkLabel_grepText_refer);
			this.Controls.Add(this.button_beginReplace);
			this.Controls.Add(this.button_beginGrep);
			this.Controls.Add(this.comboBox_replaceText);
			this.Controls.Add(this.comboBox_grepText);
			this.Controls.Add(this.comboBox_filePatterns);
			this.Controls.Add(this.comboBox_directory);
			this.Controls.Add(this.label_replaceText_label);
			this.Controls.Add(this.label_grepText_label);
			this.Controls.Add(this.label_filePatterns_label);
			this.Controls.Add(this.label_directory_label);
			this.Controls.Add(this.regexReferrer);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "SettingPanel";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.ResumeLayout(false);

		}


		/// <summary>
		/// Setting RootDirectory here fires TextChanged on the folder box, so the first full
		/// ValidateSettings pass happens during this call, after the Options subscription is in
		/// place.
		/// </summary>
		protected override void OnHandleCreated( EventArgs e ) {
			base.OnHandleCreated (e);
			
			// Options must be assigned before the handle is created, because the event hookup
			// dereferences it.
			Options.UseRegexChanged += new EventHandler(Options_UseRegexChanged);

			// This runs whenever the handle is created and sets the directory to the user's
			// documents folder, replacing whatever text the box held.
			RootDirectory = System.Environment.GetFolderPath( Environment.SpecialFolder.Personal );
			// Shell autocomplete attaches to a native window, so it needs the edit box's handle.
			// That handle exists only from this point on. Suggestions are limited to file-system
			// folders, and Tab is allowed to accept a suggestion.
			Win32.Shell.AutoComplete.SHAutoComplete(comboBox_directory.TextBox.Handle, Win32.Shell.AutoCompleteFlags.FileSystem | Win32.Shell.AutoCompleteFlags.UseTab | Win32.Shell.AutoCompleteFlags.FileSystemOnly | Win32.Shell.AutoCompleteFlags.FileSystemDirectory | Win32.Shell.AutoCompleteFlags.AutoSuggestForceOn | Win32.Shell.AutoCompleteFlags.AutoAppendForceOff);
		}

		/// <summary>
		/// A mode switch changes how the find and replace text are parsed, so a pattern that is
		/// valid in one mode can fail in another; revalidating refreshes every hint and both
		/// buttons.
		/// </summary>
		private void Options_UseRegexChanged(object sender, EventArgs e) {
			ValidateSettings();
		}
		/// <summary>
		/// The three folder handlers only revalidate, so typing, picking a history entry and
		/// leaving the box all refresh the hints and buttons in the same way.
		/// </summary>
		private void comboBox_directory_Validating(object sender, CancelEventArgs e) {
			ValidateSettings();
		}
		private void comboBox_directory_TextChanged(object sender, EventArgs e) {
			ValidateSettings();
		}
		private void comboBox_directory_SelectedIndexChanged(object sender, EventArgs e) {
			ValidateSettings();
		}

		/// <summary>
		/// Confirms settings and Controls enabled or disabled.
		/// </summary>
		public void ValidateSettings() {
			// The single & is deliberate: every validator runs, so each field's red hint is shown
			// or hidden even when an earlier check has already failed. Replace needs only a valid
			// directory and replace text, not valid file patterns or find text.
			button_beginGrep.Enabled = ValidateDirectory() & ValidateFilePatterns() & ValidateGrepText();
			// ValidateDirectory runs a second time here. Example: a readable folder, valid replace
			// text and an empty find box leave Grep disabled with the find hint shown, while
			// Replace is enabled.
			button_beginReplace.Enabled = ValidateDirectory() & ValidateReplaceText();
			if (Options != null) {
				// Options can still be null before the owner assigns it. The regex snippet links
				// are enabled only in regex (UseRegex) mode, because only that mode reads the text as
				// a pattern.
				linkLabel_grepText_refer.Enabled = linkLabel_replaceText_refer.Enabled = Options.UseRegex == RegexMode.UseRegex;
			}
		}

		/// <summary>
		/// Validates the Grep directory.
		/// </summary>
		/// <returns>is the Grep directory valid?</returns>
		public bool ValidateDirectory() {
			// Both failure paths throw into the outer catch, which turns any exception into a
			// visible hint carrying its message. An empty box also fails the Exists test, so it
			// reports the not-found text.
			try {
				string directory = RootDirectory;
				if (!Directory.Exists(directory)) {
					throw new DirectoryNotFoundException(TextResource.Load("directoryNotFound"));
				}
				try {
					// Listing the entries checks that the folder can be read as well as that it
					// exists. Any failure here is reported with the access-denied text, whatever
					// its real cause.
					Directory.GetFileSystemEntries(directory);
				} catch {
					throw new Exception(TextResource.Load("directoryAccessDenied"));
				}
				linkLabel_directory_validator.Visible = false;
				return true;
			} catch (Exception ex) {
				linkLabel_directory_validator.Visible = true;
				// The click handler for this link reads the message back from this Tag.
				linkLabel_directory_validator.Tag = ex.Message;
				return false;
			}
		}
		private void linkLabel_directory_validator_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			// The check is run again before the balloon is shown. If the input has become valid
			// since, no stale message appears.
			if (ValidateDirectory()) {
				return;
			}
			// A new balloon is built on each click, with its caption taken from the text
			// resources.
			BalloonHelp balloon = new BalloonHelp();
			balloon.Caption = TextResource.Load("error");
			// The sender is the validator label, and its Tag holds the message its validator
			// stored on failure.
			balloon.Content = (string)((Control)sender).Tag;
			balloon.ShowBalloon((Control)sender);
		}
		/// <summary>
		/// Gets or sets the root directory
		/// </summary>
		[Category("Behavior"), Browsable(false)]
		public string RootDirectory {
			get {
				return comboBox_directory.Text;
			}
			set {
				// Setting Text raises TextChanged on the box when the value differs, which
				// revalidates the whole panel.
				comboBox_directory.Text = value;
			}
		}
		/// <summary>
		/// Gets or sets the history of RootDirectory
		/// </summary>
		[Browsable(false)]
		public string[] RootDirectoryHistory {
			get {
				// CopyTo into a string array works because every item added to this list in this
				// class is a string, coming from the history setter or from
				// BringStringToTopOfComboBox.
				string[] history = new string[comboBox_directory.Items.Count];
				comboBox_directory.Items.CopyTo(history, 0);
				return history;
			}
			set {
				// Items keep the array's order, so index 0 should be the most recent entry, the
				// same order that BringStringToTopOfComboBox keeps.
				comboBox_directory.Items.Clear();
				comboBox_directory.Items.AddRange(value);
				// Selecting the first entry puts the most recent directory into the box's text.
				if (value.Length >= 1) {
					comboBox_directory.SelectedIndex = 0;
				}
			}
		}

		private void comboBox_filePatterns_Validating(object sender, CancelEventArgs e) {
			ValidateSettings();
		}
		private void comboBox_filePatterns_TextChanged(object sender, EventArgs e) {
			ValidateSettings();
		}
		private void comboBox_filePatterns_SelectedIndexChanged(object sender, EventArgs e) {
			ValidateSettings();
		}
		/// <summary>
		/// Validates the file patterns.
		/// </summary>
		/// <returns>is the file patterns valid?</returns>
		public bool ValidateFilePatterns() {
			try {
				// Only exactly empty text is rejected by the next check; a pattern list made only
				// of spaces passes it.
				string patterns = FilePatterns;
				// 空白だったらダメです。
				if (patterns == string.Empty) {
					throw new Exception(TextResource.Load("filePatternsEmpty"));
				}
				// FileName に禁止記号が含まれているのはダメです。
				if (patterns.Replace(';', ' ').IndexOfAny(Path.InvalidPathChars) >= 0 || patterns.IndexOfAny(new char[]{'\\',':'}) >= 0) {
					// Semicolons are turned into spaces before the invalid-path-character test, so
					// they are never counted against the list. Backslash and colon are refused so
					// that a pattern cannot carry a folder or drive. For example, *.cs;*.txt
					// passes, while src\*.cs fails.
					throw new Exception(TextResource.Load("filePatternsInvalid"));
				}
				linkLabel_filePatterns_validator.Visible = false;
				return true;
			} catch(Exception ex) {
				linkLabel_filePatterns_validator.Visible = true;
				linkLabel_filePatterns_validator.Tag = ex.Message;
				return false;
			}
		}
		private void linkLabel_filePatterns_validator_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			if (ValidateFilePatterns()) {
				return;
			}
			BalloonHelp balloon = new BalloonHelp();
			balloon.Caption = TextResource.Load("error");
			balloon.Content = (string)((Control)sender).Tag;
			balloon.ShowBalloon((Control)sender);
		}
		/// <summary>
		/// Gets or sets file patterns
		/// </summary>
		[Category("Behavior"), Browsable(false)]
		public string FilePatterns {
			get {
				return comboBox_filePatterns.Text;
			}
			set {
				comboBox_filePatterns.Text = value;
			}
		}
		/// <summary>
		/// Gets or sets the history of FilePatterns
		/// </summary>
		[Browsable(false)]
		public string[] FilePatternsHistory {
			get {
				string[] history = new string[comboBox_filePatterns.Items.Count];
				comboBox_filePatterns.Items.CopyTo(history, 0);
				return history;
			}
			set {
				// Unlike RootDirectoryHistory, this setter selects no entry after filling the
				// list.
				comboBox_filePatterns.Items.Clear();
				comboBox_filePatterns.Items.AddRange(value);
			}
		}

		private void comboBox_grepText_Validating(object sender, CancelEventArgs e) {
			ValidateSettings();
		}
		private void comboBox_grepText_TextChanged(object sender, EventArgs e) {
			ValidateSettings();
		}
		private void comboBox_grepText_SelectedIndexChanged(object sender, EventArgs e) {
			ValidateSettings();
		}
		/// <summary>
		/// Validates the Find text.
		/// </summary>
		/// <returns>Grepping is enabled?</returns>
		public bool ValidateGrepText() {
			try {
				// The raw box text is tested here. Text made only of line breaks passes this
				// check, even though escape and regex modes strip it down to an empty pattern.
				string grepText = comboBox_grepText.Text;
				// からっぽだったらダメです。
				if (grepText == string.Empty) {
					throw new Exception(TextResource.Load("grepTextEmpty"));
				}
				// Rexgexが死んでたらダメです。
				Regex test = GrepRegex;
				// Building GrepRegex succeeded, so the pattern parsed; a malformed pattern or
				// escape throws an ArgumentException whose message becomes the hint text.
				linkLabel_grepText_validator.Visible = false;
				return true;
			} catch(Exception ex) {
				linkLabel_grepText_validator.Visible = true;
				linkLabel_grepText_validator.Tag = ex.Message;
				return false;
			}
		}
		private void linkLabel_grepText_validator_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			if (ValidateGrepText()) {
				return;
			}
			BalloonHelp balloon = new BalloonHelp();
			balloon.Caption = TextResource.Load("error");
			balloon.Content = (string)((Control)sender).Tag;
			balloon.ShowBalloon((Control)sender);
		}
		/// <summary>
		/// Gets Regex class to grep according to the settings of a form.
		/// </summary>
		[Browsable(false)]
		public Regex GrepRegex {
			get {
				// Each read builds and compiles a new Regex. ValidateGrepText reads it on every
				// change to any input, because all of those changes go through ValidateSettings.
				switch (Options.UseRegex) {
					case RegexMode.PlainText:
						// The whole text, line breaks included, is matched literally; for example,
						// a.b matches only a.b and not axb.
						return new Regex(Regex.Escape(GrepText), DefaultRegexOption);
					case RegexMode.UseEscape:
						// Line breaks are dropped, escape sequences are turned into real
						// characters, and then everything is escaped again so it matches
						// literally. For example, typing a\tb matches "a", a tab, then "b".
						return new Regex(Regex.Escape(Regex.Unescape(GrepText.Replace(Environment.NewLine, ""))), DefaultRegexOption);
					case RegexMode.UseRegex:
						// Line breaks typed in the multi-line box are removed, so a pattern can be
						// wrapped over several lines without changing its meaning.
						return new Regex(GrepText.Replace(Environment.NewLine, ""), DefaultRegexOption);
					default:
						// Reached only for a mode value outside the three handled above.
						throw new ApplicationException();
				}
			}
		}
		/// <summary>
		/// Gets or sets Find text.
		/// </summary>
		[Category("Behavior"), Browsable(false)]
		public string GrepText {
			get {
				return comboBox_grepText.Text;
			}
			set {
				comboBox_grepText.Text = value;
			}
		}
		/// <summary>
		/// Gets or sets the number of lines of grepText.
		/// </summary>
		[Browsable( false )]
		public int GrepTextLineCount {
			get{
				return comboBox_grepText.LineCount;
			}
			set{
				int beforeHeight = comboBox_grepText.ItemHeight;
				comboBox_grepText.LineCount = value;
				// The replace row moves by the change in find-box height, and the panel grows by
				// the same amount. For example, if ItemHeight goes from 16 to 32, every
				// replace-row control moves down 16 and Height grows by 16. A smaller line count
				// moves them up.
				comboBox_replaceText.Top += comboBox_grepText.ItemHeight - beforeHeight;
				linkLabel_replaceText_refer.Top += comboBox_grepText.ItemHeight - beforeHeight;
				linkLabel_replaceText_validator.Top += comboBox_grepText.ItemHeight - beforeHeight;
				label_replaceText_label.Top += comboBox_grepText.ItemHeight - beforeHeight;

				// UserControlのサイズを広げる。
				Height += comboBox_grepText.ItemHeight - beforeHeight;
	        }
	    }
		/// <summary>
		/// Gets or sets the history of Find
		/// </summary>
		[Browsable(false)]
		public string[] GrepTextHistory {
			get {
				string[] history = new string[comboBox_grepText.Items.Count];
				comboBox_grepText.Items.CopyTo(history, 0);
				return history;
			}
			set {
				comboBox_grepText.Items.Clear();
				comboBox_grepText.Items.AddRange(value);
			}
		}

		private void comboBox_replaceText_Validating(object sender, CancelEventArgs e) {
			ValidateSettings();
			// Listeners hear about the change only when the replace text is valid, so they never
			// receive text that cannot be parsed.
			if (ValidateReplaceText() && ReplaceTextChangedHandler != null) {
				ReplaceTextChangedHandler(this, EventArgs.Empty);
			}
		}
		/// <summary>
		/// Every change of the replace text goes through this same sequence, so ReplaceTextChanged
		/// can fire on each keystroke, not only when editing ends. ValidateReplaceText also runs
		/// twice per event, once inside ValidateSettings.
		/// </summary>
		private void comboBox_replaceText_SelectedIndexChanged(object sender, EventArgs e) {
			ValidateSettings();
			if (ValidateReplaceText() && ReplaceTextChangedHandler != null) {
				ReplaceTextChangedHandler(this, EventArgs.Empty);
			}
		}
		private void comboBox_replaceText_TextChanged(object sender, EventArgs e) {
			ValidateSettings();
			if (ValidateReplaceText() && ReplaceTextChangedHandler != null) {
				ReplaceTextChangedHandler(this, EventArgs.Empty);
			}
		}
		/// <summary>
		/// Validates the Replace text.
		/// </summary>
		/// <returns>is the Replace text valid?</returns>
		public bool ValidateReplaceText() {
			// Valid means that a replacer can be built for the current mode. There is no empty
			// check, so an empty replace text counts as valid. Escape mode fails on a bad escape
			// in Regex.Unescape, and regex mode fails on whatever Parse rejects.
			try {
				IReplacer test = Replacer;
				linkLabel_replaceText_validator.Visible = false;
				return true;
			} catch(Exception ex) {
				linkLabel_replaceText_validator.Visible = true;
				linkLabel_replaceText_validator.Tag = ex.Message;
				return false;
			}
		}
		private void linkLabel_replaceText_validator_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			if (ValidateReplaceText()) {
				return;
			}
			BalloonHelp balloon = new BalloonHelp();
			balloon.Caption = TextResource.Load("error");
			balloon.Content = (string)((Control)sender).Tag;
			balloon.ShowBalloon((Control)sender);
		}
		/// <summary>
		/// Gets Replacer class to replace according to the settings of a form.
		/// </summary>
		[Browsable(false)]
		public IReplacer Replacer {
			get {
				// A new replacer is built on each read, so every caller gets one that matches the
				// text and mode at that moment.
				switch( Options.UseRegex ) {
					case RegexMode.PlainText:
						// In plain-text mode the text is used exactly as typed, line breaks included.
						// This differs from the other two modes.
						return new PlainReplacer(ReplaceText);
					case RegexMode.UseEscape:
						// Escape mode drops line breaks and turns escape sequences into real
						// characters, which are then inserted literally; for example, x\ty becomes
						// x, a tab, then y.
						return new PlainReplacer(Regex.Unescape(ReplaceText.Replace(Environment.NewLine, "")));
					case RegexMode.UseRegex:
						// Regex mode builds a ComplexEvaluatorReplacer over a PlainEvaluator and
						// parses the replace text into it.
						ComplexEvaluatorReplacer replacer = new ComplexEvaluatorReplacer(new PlainEvaluator());
						// Parse can throw on malformed replacement syntax. ValidateReplaceText
						// relies on that exception to flag the field.
						replacer.Parse(ReplaceText.Replace(Environment.NewLine, ""));
						return replacer;
					default:
						// Unlike GrepRegex, this path carries a readable message, because
						// ValidateReplaceText shows that message to the user.
						throw new Exception(TextResource.Load("useRegexInvalid"));
				}
			}
		}
		/// <summary>
		/// Gets or sets Replace text.
		/// </summary>
		[Category("Behavior"), Browsable(false)]
		public string ReplaceText {
			get {
				return comboBox_replaceText.Text;
			}
			set {
				comboBox_replaceText.Text = value;
			}
		}
		/// <summary>
		/// Gets or sets the number of lines of ReplaceText.
		/// </summary>
		public int ReplaceTextLineCount {
			get{
				return comboBox_replaceText.LineCount;
			}
			set{
				// Only the panel height changes here, because nothing is laid out below the
				// replace box.
				int beforeHeight = comboBox_replaceText.ItemHeight;
				comboBox_replaceText.LineCount = value;
				// UserControlのサイズを広げる。
				Height += comboBox_replaceText.ItemHeight - beforeHeight;
			}
		}
		/// <summary>
		/// Replace textの内容が編集し終わったときに発生します。
		/// </summary>
		[Category("Action"), Browsable(true)]
		public event EventHandler ReplaceTextChanged {
			// Subscribers are kept in ReplaceTextChangedHandler, which the three replace-text
			// handlers raise only after the replace text validates.
			add{
				ReplaceTextChangedHandler += value;
			}
			remove{
				ReplaceTextChangedHandler -= value;
			}
		}
		/// <summary>
		/// Gets or sets the history of Replace
		/// </summary>
		[Browsable(false)]
		public string[] ReplaceTextHistory {
			get {
				string[] history = new string[comboBox_replaceText.Items.Count];
				comboBox_replaceText.Items.CopyTo(history, 0);
				return history;
			}
			set {
				comboBox_replaceText.Items.Clear();
				comboBox_replaceText.Items.AddRange(value);
			}
		}

		private void linkLabel_grepText_refer_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			// The snippet menu inserts into whichever box is its current target, so the target is
			// switched before the menu opens.
			regexReferrer.TargetTextBox = comboBox_grepText.TextBox;
			// The menu opens at the right edge of the link, level with its top.
			regexReferrer.GrepTextMenu.Show(linkLabel_grepText_refer, new Point(linkLabel_grepText_refer.Width, 0));
		}
		/// <summary>
		/// Works like the find link, but is aimed at the replace box and the replace snippet menu.
		/// </summary>
		private void linkLabel_replaceText_refer_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			regexReferrer.TargetTextBox = comboBox_replaceText.TextBox;
			regexReferrer.ReplaceTextMenu.Show(linkLabel_replaceText_refer, new Point(linkLabel_replaceText_refer.Width, 0));
		}

		private void button_beginGrep_Click(object sender, EventArgs e) {
// Each value is recorded in its history before listeners start the grep, so the history reflects
// the run being started.
BringStringToTopOfComboBox(comboBox_directory, RootDirectory);
BringStringToTopOfComboBox(comboBox_filePatterns, FilePatterns);
BringStringToTopOfComboBox(comboBox_grepText, GrepText);

			// Listeners receive this panel as sender, along with the click's EventArgs unchanged.
			if (BeginGrepHandler != null) {
				BeginGrepHandler(this, e);
			}
		}
private void BringStringToTopOfComboBox(ComboBox comboBox, string text) {
	if (comboBox == null) {
		throw new ArgumentNullException("comboBox");
	}
	// Empty text is never put into the history.
	if (text == "") {
		return;
	}
	// Removing the text first keeps the history free of duplicates and moves a reused entry back
	// to the top.
	comboBox.Items.Remove(text);
	// Inserting at index 0 keeps the list most recent first, which lets RootDirectoryHistory's
	// setter select index 0 to restore the latest folder.
	comboBox.Items.Insert(0,text);
	// The history holds at most 20 entries, and the oldest are dropped. With 20 items, inserting a
	// new one makes 21, and index 20 is removed.
	while (comboBox.Items.Count > 20) {
		comboBox.Items.RemoveAt(20);
	}
}

		/// <summary>
		/// Gets the regular expression decoration menu.
		/// </summary>
		public RegexReferrer RegexReferrer {
			// Returns the same instance that the snippet links use; its find and replace presets
			// start as empty arrays.
			get {
				return regexReferrer;
			}
		}
		/// <summary>
		/// 「Grep開始」がクリックされたときに発生します。
		/// </summary>
		[Category("Action"), Browsable(true)]
		public event EventHandler BeginGrep {
			add{
				BeginGrepHandler += value;
			}
			remove{
				BeginGrepHandler -= value;
			}
		}

		/// <summary>
		/// Only the replace text is recorded here; the folder, pattern and find histories are
		/// updated only by the Grep button.
		/// </summary>
		private void button_beginReplace_Click(object sender, EventArgs e) {
BringStringToTopOfComboBox(comboBox_replaceText, ReplaceText);

			if (BeginReplaceHandler != null) {
				BeginReplaceHandler(this, e);
			}
		}
		/// <summary>
		/// 「Replace開始」がクリックされたときに発生します。
		/// </summary>
		[Category("Action"), Browsable(true)]
		public event EventHandler BeginReplace {
			add{
				BeginReplaceHandler += value;
			}
			remove{
				BeginReplaceHandler -= value;
			}
		}


		/// <summary>
		/// Gets or sets OptionPanel instance.
		/// </summary>
		[Category("Behavior"), Browsable(false)]
		public OptionPanel Options {
			// Plain storage with no side effects; the UseRegexChanged subscription is made in
			// OnHandleCreated, on whatever instance is assigned at that moment.
			get {
				return options;
			}
			set {
				options = value;
			}
		}
	}
}
