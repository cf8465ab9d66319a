/*
 * A modal form for editing a named pattern, with one box for the name and one for the pattern
 * text. IsReplaceText decides how that text is checked: as a replacement template, parsed by
 * ComplexEvaluatorReplacer over a PlainEvaluator, or as a search pattern, built as a Regex. Each
 * text change re-runs the matching check and shows or hides a red validator link. Clicking a link
 * opens a BalloonHelp that gives the reason. OnClosing runs the same checks and keeps the form
 * open when an OK result fails them.
 */
namespace CybeRix.Greplace
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Text.RegularExpressions;
    using CybeRix.Greplace.Replacers;
    using CybeRix.Greplace.Evaluators;
    
    public class EditNamedRegexDialog : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Label label_name;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.TextBox textBox_name;
        private System.Windows.Forms.TextBox textBox_regex;
        private System.Windows.Forms.Label label_regex;
        private System.Windows.Forms.LinkLabel linkLabel_regex_validator;
        private System.Windows.Forms.LinkLabel linkLabel_regex_refer;
        private System.Windows.Forms.LinkLabel linkLabel_name_validator;
        /// <summary>
        /// Chooses which check every validation path uses. Set it before the form loads, because
        /// Load runs the checks with its value at that moment; a later change takes effect only
        /// when the text next changes.
        /// </summary>
        public bool IsReplaceText = false;
        private System.Windows.Forms.ToolTip toolTip;
        private System.ComponentModel.IContainer components;

        public EditNamedRegexDialog()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
        }

        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        
        protected override void Dispose( bool disposing )
        {
        	if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
        	base.Dispose( disposing );
        }


        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
        	this.components = new System.ComponentModel.Container();
        	System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EditNamedRegexDialog));
        	this.button_ok = new System.Windows.Forms.Button();
        	this.label_name = new System.Windows.Forms.Label();
        	this.button_cancel = new System.Windows.Forms.Button();
        	this.textBox_name = new System.Windows.Forms.TextBox();
        	this.textBox_regex = new System.Windows.Forms.TextBox();
        	this.label_regex = new System.Windows.Forms.Label();
        	this.linkLabel_regex_validator = new System.Windows.Forms.LinkLabel();
        	this.linkLabel_regex_refer = new System.Windows.Forms.LinkLabel();
        	this.toolTip = new System.Windows.Forms.ToolTip(this.components);
        	this.linkLabel_name_validator = new System.Windows.Forms.LinkLabel();
        	this.SuspendLayout();
        	// 
        	// button_ok
        	// 
        	this.button_ok.AccessibleDescription = resources.GetString("button_ok.AccessibleDescription");
        	this.button_ok.AccessibleName = resources.GetString("button_ok.AccessibleName");
        	this.button_ok.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("button_ok.Anchor")));
        	this.button_ok.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_ok.BackgroundImage")));
        	this.button_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
        	this.button_ok.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("button_ok.Dock")));
        	this.button_ok.Enabled = ((bool)(resources.GetObject("button_ok.Enabled")));
        	this.button_ok.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("button_ok.FlatStyle")));
        	this.button_ok.Font = ((System.Drawing.Font)(resources.GetObject("button_ok.Font")));
        	this.button_ok.Image = ((System.Drawing.Image)(resources.GetObject("button_ok.Image")));
        	this.button_ok.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button_ok.ImageAlign")));
        	this.button_ok.ImageIndex = ((int)(resources.GetObject("button_ok.ImageIndex")));
        	this.button_ok.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("button_ok.ImeMode")));
        	this.button_ok.Location = ((System.Drawing.Point)(resources.GetObject("button_ok.Location")));
        	this.button_ok.Name = "button_ok";
        	this.button_ok.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("button_ok.RightToLeft")));
        	this.button_ok.Size = ((System.Drawing.Size)(resources.GetObject("button_ok.Size")));
        	this.button_ok.TabIndex = ((int)(resources.GetObject("button_ok.TabIndex")));
        	this.button_ok.Text = resources.GetString("button_ok.Text");
        	this.button_ok.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button_ok.TextAlign")));
        	this.toolTip.SetToolTip(this.button_ok, resources.GetString("button_ok.ToolTip"));
        	this.button_ok.Visible = ((bool)(resources.GetObject("button_ok.Visible")));
        	// 
        	// label_name
        	// 
        	this.label_name.AccessibleDescription = resources.GetString("label_name.AccessibleDescription");
        	this.label_name.AccessibleName = resources.GetString("label_name.AccessibleName");
        	this.label_name.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label_name.Anchor")));
        	this.label_name.AutoSize = ((bool)(resources.GetObject("label_name.AutoSize")));
        	this.label_name.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label_name.Dock")));
        	this.label_name.Enabled = ((bool)(resources.GetObject("label_name.Enabled")));
        	this.label_name.Font = ((System.Drawing.Font)(resources.GetObject("label_name.Font")));
        	this.label_name.Image = ((System.Drawing.Image)(resources.GetObject("label_name.Image")));
        	this.label_name.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_name.ImageAlign")));
        	this.label_name.ImageIndex = ((int)(resources.GetObject("label_name.ImageIndex")));
        	this.label_name.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label_name.ImeMode")));
        	this.label_name.Location = ((System.Drawing.Point)(resources.GetObject("label_name.Location")));
        	this.label_name.Name = "label_name";
        	this.label_name.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label_name.RightToLeft")));
        	this.label_name.Size = ((System.Drawing.Size)(resources.GetObject("label_name.Size")));
        	this.label_name.TabIndex = ((int)(resources.GetObject("label_name.TabIndex")));
        	this.label_name.Text = resources.GetString("label_name.Text");
        	this.label_name.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_name.TextAlign")));
        	this.toolTip.SetToolTip(this.label_name, resources.GetString("label_name.ToolTip"));
        	this.label_name.Visible = ((bool)(resources.GetObject("label_name.Visible")));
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
        	// textBox_name
        	// 
        	this.textBox_name.AccessibleDescription = resources.GetString("textBox_name.AccessibleDescription");
        	this.textBox_name.AccessibleName = resources.GetString("textBox_name.AccessibleName");
        	this.textBox_name.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBox_name.Anchor")));
        	this.textBox_name.AutoSize = ((bool)(resources.GetObject("textBox_name.AutoSize")));
        	this.textBox_name.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBox_name.BackgroundImage")));
        	this.textBox_name.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBox_name.Dock")));
        	this.textBox_name.Enabled = ((bool)(resources.GetObject("textBox_name.Enabled")));
        	this.textBox_name.Font = ((System.Drawing.Font)(resources.GetObject("textBox_name.Font")));
        	this.textBox_name.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBox_name.ImeMode")));
        	this.textBox_name.Location = ((System.Drawing.Point)(resources.GetObject("textBox_name.Location")));
        	this.textBox_name.MaxLength = ((int)(resources.GetObject("textBox_name.MaxLength")));
        	this.textBox_name.Multiline = ((bool)(resources.GetObject("textBox_name.Multiline")));
        	this.textBox_name.Name = "textBox_name";
        	this.textBox_name.PasswordChar = ((char)(resources.GetObject("textBox_name.PasswordChar")));
        	this.textBox_name.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBox_name.RightToLeft")));
        	this.textBox_name.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBox_name.ScrollBars")));
        	this.textBox_name.Size = ((System.Drawing.Size)(resources.GetObject("textBox_name.Size")));
        	this.textBox_name.TabIndex = ((int)(resources.GetObject("textBox_name.TabIndex")));
        	this.textBox_name.Text = resources.GetString("textBox_name.Text");
        	this.textBox_name.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBox_name.TextAlign")));
        	this.toolTip.SetToolTip(this.textBox_name, resources.GetString("textBox_name.ToolTip"));
        	this.textBox_name.Visible = ((bool)(resources.GetObject("textBox_name.Visible")));
        	this.textBox_name.WordWrap = ((bool)(resources.GetObject("textBox_name.WordWrap")));
        	this.textBox_name.TextChanged += new System.EventHandler(this.textBox_name_TextChanged);
        	// 
        	// textBox_regex
        	// 
        	this.textBox_regex.AcceptsReturn = true;
        	this.textBox_regex.AcceptsTab = true;
        	this.textBox_regex.AccessibleDescription = resources.GetString("textBox_regex.AccessibleDescription");
        	this.textBox_regex.AccessibleName = resources.GetString("textBox_regex.AccessibleName");
        	this.textBox_regex.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBox_regex.Anchor")));
        	this.textBox_regex.AutoSize = ((bool)(resources.GetObject("textBox_regex.AutoSize")));
        	this.textBox_regex.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBox_regex.BackgroundImage")));
        	this.textBox_regex.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBox_regex.Dock")));
        	this.textBox_regex.Enabled = ((bool)(resources.GetObject("textBox_regex.Enabled")));
        	this.textBox_regex.Font = ((System.Drawing.Font)(resources.GetObject("textBox_regex.Font")));
        	this.textBox_regex.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBox_regex.ImeMode")));
        	this.textBox_regex.Location = ((System.Drawing.Point)(resources.GetObject("textBox_regex.Location")));
        	this.textBox_regex.MaxLength = ((int)(resources.GetObject("textBox_regex.MaxLength")));
        	this.textBox_regex.Multiline = ((bool)(resources.GetObject("textBox_regex.Multiline")));
        	this.textBox_regex.Name = "textBox_regex";
        	this.textBox_regex.PasswordChar = ((char)(resources.GetObject("textBox_regex.PasswordChar")));
        	this.textBox_regex.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBox_regex.RightToLeft")));
        	this.textBox_regex.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBox_regex.ScrollBars")));
        	this.textBox_regex.Size = ((System.Drawing.Size)(resources.GetObject("textBox_regex.Size")));
        	this.textBox_regex.TabIndex = ((int)(resources.GetObject("textBox_regex.TabIndex")));
        	this.textBox_regex.Text = resources.GetString("textBox_regex.Text");
        	this.textBox_regex.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBox_regex.TextAlign")));
        	this.toolTip.SetToolTip(this.textBox_regex, resources.GetString("textBox_regex.ToolTip"));
        	this.textBox_regex.Visible = ((bool)(resources.GetObject("textBox_regex.Visible")));
        	this.textBox_regex.WordWrap = ((bool)(resources.GetObject("textBox_regex.WordWrap")));
        	this.textBox_regex.TextChanged += new System.EventHandler(this.textBox_regex_TextChanged);
        	// 
        	// label_regex
        	// 
        	this.label_regex.AccessibleDescription = resources.GetString("label_regex.AccessibleDescription");
        	this.label_regex.AccessibleName = resources.GetString("label_regex.AccessibleName");
        	this.label_regex.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label_regex.Anchor")));
        	this.label_regex.AutoSize = ((bool)(resources.GetObject("label_regex.AutoSize")));
        	this.label_regex.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label_regex.Dock")));
        	this.label_regex.Enabled = ((bool)(resources.GetObject("label_regex.Enabled")));
        	this.label_regex.Font = ((System.Drawing.Font)(resources.GetObject("label_regex.Font")));
        	this.label_regex.Image = ((System.Drawing.Image)(resources.GetObject("label_regex.Image")));
        	this.label_regex.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_regex.ImageAlign")));
        	this.label_regex.ImageIndex = ((int)(resources.GetObject("label_regex.ImageIndex")));
        	this.label_regex.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label_regex.ImeMode")));
        	this.label_regex.Location = ((System.Drawing.Point)(resources.GetObject("label_regex.Location")));
        	this.label_regex.Name = "label_regex";
        	this.label_regex.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label_regex.RightToLeft")));
        	this.label_regex.Size = ((System.Drawing.Size)(resources.GetObject("label_regex.Size")));
        	this.label_regex.TabIndex = ((int)(resources.GetObject("label_regex.TabIndex")));
        	this.label_regex.Text = resources.GetString("label_regex.Text");
        	this.label_regex.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_regex.TextAlign")));
        	this.toolTip.SetToolTip(this.label_regex, resources.GetString("label_regex.ToolTip"));
        	this.label_regex.Visible = ((bool)(resources.GetObject("label_regex.Visible")));
        	// 
        	// linkLabel_regex_validator
        	// 
        	this.linkLabel_regex_validator.AccessibleDescription = resources.GetString("linkLabel_regex_validator.AccessibleDescription");
        	this.linkLabel_regex_validator.AccessibleName = resources.GetString("linkLabel_regex_validator.AccessibleName");
        	this.linkLabel_regex_validator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("linkLabel_regex_validator.Anchor")));
        	this.linkLabel_regex_validator.AutoSize = ((bool)(resources.GetObject("linkLabel_regex_validator.AutoSize")));
        	this.linkLabel_regex_validator.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("linkLabel_regex_validator.Dock")));
        	this.linkLabel_regex_validator.Enabled = ((bool)(resources.GetObject("linkLabel_regex_validator.Enabled")));
        	this.linkLabel_regex_validator.Font = ((System.Drawing.Font)(resources.GetObject("linkLabel_regex_validator.Font")));
        	this.linkLabel_regex_validator.Image = ((System.Drawing.Image)(resources.GetObject("linkLabel_regex_validator.Image")));
        	this.linkLabel_regex_validator.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkLabel_regex_validator.ImageAlign")));
        	this.linkLabel_regex_validator.ImageIndex = ((int)(resources.GetObject("linkLabel_regex_validator.ImageIndex")));
        	this.linkLabel_regex_validator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("linkLabel_regex_validator.ImeMode")));
        	this.linkLabel_regex_validator.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("linkLabel_regex_validator.LinkArea")));
        	this.linkLabel_regex_validator.LinkColor = System.Drawing.Color.Red;
        	this.linkLabel_regex_validator.Location = ((System.Drawing.Point)(resources.GetObject("linkLabel_regex_validator.Location")));
        	this.linkLabel_regex_validator.Name = "linkLabel_regex_validator";
        	this.linkLabel_regex_validator.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("linkLabel_regex_validator.RightToLeft")));
        	this.linkLabel_regex_validator.Size = ((System.Drawing.Size)(resources.GetObject("linkLabel_regex_validator.Size")));
        	this.linkLabel_regex_validator.TabIndex = ((int)(resources.GetObject("linkLabel_regex_validator.TabIndex")));
        	this.linkLabel_regex_validator.TabStop = true;
        	this.linkLabel_regex_validator.Text = resources.GetString("linkLabel_regex_validator.Text");
        	this.linkLabel_regex_validator.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkLabel_regex_validator.TextAlign")));
        	this.toolTip.SetToolTip(this.linkLabel_regex_validator, resources.GetString("linkLabel_regex_validator.ToolTip"));
        	this.linkLabel_regex_validator.Visible = ((bool)(resources.GetObject("linkLabel_regex_validator.Visible")));
        	this.linkLabel_regex_validator.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_regex_validator_LinkClicked);
        	// 
        	// linkLabel_regex_refer
        	// 
        	this.linkLabel_regex_refer.AccessibleDescription = resources.GetString("linkLabel_regex_refer.AccessibleDescription");
        	this.linkLabel_regex_refer.AccessibleName = resources.GetString("linkLabel_regex_refer.AccessibleName");
        	this.linkLabel_regex_refer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("linkLabel_regex_refer.Anchor")));
        	this.linkLabel_regex_refer.AutoSize = ((bool)(resources.GetObject("linkLabel_regex_refer.AutoSize")));
        	this.linkLabel_regex_refer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("linkLabel_regex_refer.Dock")));
        	this.linkLabel_regex_refer.Enabled = ((bool)(resources.GetObject("linkLabel_regex_refer.Enabled")));
        	this.linkLabel_regex_refer.Font = ((System.Drawing.Font)(resources.GetObject("linkLabel_regex_refer.Font")));
        	this.linkLabel_regex_refer.Image = ((System.Drawing.Image)(resources.GetObject("linkLabel_regex_refer.Image")));
        	this.linkLabel_regex_refer.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkLabel_regex_refer.ImageAlign")));
        	this.linkLabel_regex_refer.ImageIndex = ((int)(resources.GetObject("linkLabel_regex_refer.ImageIndex")));
        	this.linkLabel_regex_refer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("linkLabel_regex_refer.ImeMode")));
        	this.linkLabel_regex_refer.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("linkLabel_regex_refer.LinkArea")));
        	this.linkLabel_regex_refer.Location = ((System.Drawing.Point)(resources.GetObject("linkLabel_regex_refer.Location")));
        	this.linkLabel_regex_refer.Name = "linkLabel_regex_refer";
        	this.linkLabel_regex_refer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("linkLabel_regex_refer.RightToLeft")));
        	this.linkLabel_regex_refer.Size = ((System.Drawing.Size)(resources.GetObject("linkLabel_regex_refer.Size")));
        	this.linkLabel_regex_refer.TabIndex = ((int)(resources.GetObject("linkLabel_regex_refer.TabIndex")));
        	this.linkLabel_regex_refer.TabStop = true;
        	this.linkLabel_regex_refer.Text = resources.GetString("linkLabel_regex_refer.Text");
        	this.linkLabel_regex_refer.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkLabel_regex_refer.TextAlign")));
        	this.toolTip.SetToolTip(this.linkLabel_regex_refer, resources.GetString("linkLabel_regex_refer.ToolTip"));
        	this.linkLabel_regex_refer.Visible = ((bool)(resources.GetObject("linkLabel_regex_refer.Visible")));
        	this.linkLabel_regex_refer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_regex_refer_LinkClicked);
        	// 
        	// linkLabel_name_validator
        	// 
        	this.linkLabel_name_validator.AccessibleDescription = resources.GetString("linkLabel_name_validator.AccessibleDescription");
        	this.linkLabel_name_validator.AccessibleName = resources.GetString("linkLabel_name_validator.AccessibleName");
        	this.linkLabel_name_validator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("linkLabel_name_validator.Anchor")));
        	this.linkLabel_name_validator.AutoSize = ((bool)(resources.GetObject("linkLabel_name_validator.AutoSize")));
        	this.linkLabel_name_validator.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("linkLabel_name_validator.Dock")));
        	this.linkLabel_name_validator.Enabled = ((bool)(resources.GetObject("linkLabel_name_validator.Enabled")));
        	this.linkLabel_name_validator.Font = ((System.Drawing.Font)(resources.GetObject("linkLabel_name_validator.Font")));
        	this.linkLabel_name_validator.Image = ((System.Drawing.Image)(resources.GetObject("linkLabel_name_validator.Image")));
        	this.linkLabel_name_validator.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkLabel_name_validator.ImageAlign")));
        	this.linkLabel_name_validator.ImageIndex = ((int)(resources.GetObject("linkLabel_name_validator.ImageIndex")));
        	this.linkLabel_name_validator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("linkLabel_name_validator.ImeMode")));
        	this.linkLabel_name_validator.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("linkLabel_name_validator.LinkArea")));
        	this.linkLabel_name_validator.LinkColor = System.Drawing.Color.Red;
        	this.linkLabel_name_validator.Location = ((System.Drawing.Point)(resources.GetObject("linkLabel_name_validator.Location")));
        	this.linkLabel_name_validator.Name = "linkLabel_name_validator";
        	this.linkLabel_name_validator.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("linkLabel_name_validator.RightToLeft")));
        	this.linkLabel_name_validator.Size = ((System.Drawing.Size)(resources.GetObject("linkLabel_name_validator.Size")));
        	this.linkLabel_name_validator.TabIndex = ((int)(resources.GetObject("linkLabel_name_validator.TabIndex")));
        	this.linkLabel_name_validator.TabStop = true;
        	this.linkLabel_name_validator.Text = resources.GetString("linkLabel_name_validator.Text");
        	this.linkLabel_name_validator.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkLabel_name_validator.TextAlign")));
        	this.toolTip.SetToolTip(this.linkLabel_name_validator, resources.GetString("linkLabel_name_validator.ToolTip"));
        	this.linkLabel_name_validator.Visible = ((bool)(resources.GetObject("linkLabel_name_validator.Visible")));
        	this.linkLabel_name_validator.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_name_validator_LinkClicked);
        	// 
        	// EditNamedRegexDialog
        	// 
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
        	this.Controls.Add(this.linkLabel_name_validator);
        	this.Controls.Add(this.linkLabel_regex_validator);
        	this.Controls.Add(this.linkLabel_regex_refer);
        	this.Controls.Add(this.label_regex);
        	this.Controls.Add(this.textBox_regex);
        	this.Controls.Add(this.textBox_name);
        	this.Controls.Add(this.button_cancel);
        	this.Controls.Add(this.label_name);
        	this.Controls.Add(this.button_ok);
        	this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
        	this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
        	this.ForeColor = System.Drawing.Color.Black;
        	this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        	this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
        	this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
        	this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
        	this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
        	this.Name = "EditNamedRegexDialog";
        	this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
        	this.ShowInTaskbar = false;
        	this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
        	this.Text = resources.GetString("$this.Text");
        	this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
        	this.Load += new System.EventHandler(this.EditNamedRegexDialog_Load);
        	this.ResumeLayout(false);
        }
        #endregion

        // Overrides the OnClosing method.
        protected override void OnClosing( System.ComponentModel.CancelEventArgs e )
        {
        	// Only an OK result is checked, so Cancel or the close box always closes without
        	// validation.
        	if( this.DialogResult == DialogResult.OK )
			{
				// The name is compared with string.Empty exactly, so a name of only spaces passes
				// this check.
				if( this.RegexName == string.Empty )
				{
					// Cancelling the close keeps the dialog open, so an empty name is never
					// returned with OK.
					e.Cancel = true;
					return;
				}
				
				// Every failure, including the thrown empty-text exception, ends in the same
				// catch.
				try
				{
					// Replacement templates go through the replacer's parser. Search patterns are
					// compiled as a Regex, where empty text counts as an error.
					if( this.IsReplaceText )
						new ComplexEvaluatorReplacer( new PlainEvaluator() ).Parse( this.Regex );
					else
					{
						// The Regex constructor accepts an empty pattern, so empty text would pass
						// without this explicit throw.
						if( this.Regex == string.Empty )
							throw new Exception( "Regular expression is empty." );
						
						// The constructed object is discarded; building it is the test, and bad
						// pattern syntax makes the constructor throw.
						new Regex( this.Regex, RegexOptions.Multiline | RegexOptions.Compiled | RegexOptions.Singleline );
					}
				}
				catch
				{
					// A pattern that does not parse keeps the dialog open too, with its "!" shown.
					this.linkLabel_regex_validator.Visible = true;
					e.Cancel = true;
				}
			}
        }

        /// <summary>
        /// Shows the menu for the current mode at the link's right edge and top, as a point
        /// relative to the link.
        /// </summary>
        private void linkLabel_regex_refer_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
			// The shared referrer inserts into whatever TargetTextBox holds, so this must be set
			// before the menu is shown.
			GreplaceApplication.MainForm.Settings.RegexReferrer.TargetTextBox = this.textBox_regex;
            (this.IsReplaceText ?
				GreplaceApplication.MainForm.Settings.RegexReferrer.ReplaceTextMenu :
				GreplaceApplication.MainForm.Settings.RegexReferrer.GrepTextMenu).Show( this.linkLabel_regex_refer, new Point( this.linkLabel_regex_refer.Width , 0 ) );
        }


        /// <summary>
        /// Clicking here changes nothing; the balloon only explains why the link is visible.
        /// </summary>
        private void linkLabel_name_validator_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
        	BalloonHelp helper = new BalloonHelp();
        	
        	helper.Caption = "Error!";
        	// A fixed message is enough because this link is shown only while the name is empty.
        	helper.Content = "Name is empty.";
        	
        	helper.ShowBalloon( (Control)sender );
        }
        
        /// <summary>
        /// Repeats the checks from OnClosing, so the balloon explains the same failure that blocks
        /// OK.
        /// </summary>
        private void linkLabel_regex_validator_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
        	try
			{
				if( this.IsReplaceText )
					new ComplexEvaluatorReplacer( new PlainEvaluator() ).Parse( this.Regex );
				else
				{
					if( this.Regex == string.Empty )
						throw new Exception( "Regular expression is empty." );
						
					new Regex( this.Regex, RegexOptions.Multiline | RegexOptions.Compiled | RegexOptions.Singleline );
				}
			}
			catch( Exception ex )
			{
        		BalloonHelp helper = new BalloonHelp();
        	
	        	helper.Caption = "Error!";
	        	// The exception message from the parser or Regex constructor is shown as the
	        	// reason.
	        	helper.Content = ex.Message;
	        	
	        	helper.ShowBalloon( (Control)sender );
			}
        }

        private void textBox_name_TextChanged(object sender, System.EventArgs e)
        {
        	// Like the OK check, this uses an exact comparison, so the link stays hidden for
        	// whitespace-only names.
        	this.linkLabel_name_validator.Visible = (this.RegexName == string.Empty);
        }

        private void textBox_regex_TextChanged(object sender, System.EventArgs e)
        {
        	try
			{
				// Visible is set before checking, so a search pattern that compiles or a replacement
				// template that parses hides the flag; only a search pattern must not be empty, as
				// on OK. A text that throws shows it again in the catch.
				this.linkLabel_regex_validator.Visible = (!this.IsReplaceText && this.Regex == string.Empty);
			
				if( this.IsReplaceText )
					new ComplexEvaluatorReplacer( new PlainEvaluator() ).Parse( this.Regex );
				else
					new Regex( this.Regex, RegexOptions.Multiline | RegexOptions.Compiled | RegexOptions.Singleline );
			}
			catch
			{
				this.linkLabel_regex_validator.Visible = true;
			}
        }

        /// <summary>
        /// Both properties read and write the text box directly, with no copy kept. Setting one
        /// fires its TextChanged handler, which updates the validator link at once.
        /// </summary>
        [Browsable(false)]
        public string RegexName
        {
        	get
			{
				return this.textBox_name.Text;
			}
			
        	set
			{
				this.textBox_name.Text = value;
			}
        }
        
        /// <summary>
        /// Holds either a search pattern or a replacement template, depending on IsReplaceText.
        /// </summary>
        [Browsable(false)]
        public string Regex
        {
        	get
			{
				return this.textBox_regex.Text;
			}
			
        	set
			{
				this.textBox_regex.Text = value;
			}
        }

        private void EditNamedRegexDialog_Load(object sender, System.EventArgs e)
        {
			// Runs both checks once so the flags match the text present when the dialog opens.
			this.textBox_name_TextChanged( this.textBox_name, EventArgs.Empty );
			// The regex check comes after the name check, but the two are independent, so their
			// order does not matter.
			this.textBox_regex_TextChanged( this.textBox_regex, EventArgs.Empty );
        }
    }
}
