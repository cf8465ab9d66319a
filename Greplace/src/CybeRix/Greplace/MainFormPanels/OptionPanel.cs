/*
 * Shows the search and replace options as properties backed by the panel's controls: regex mode,
 * search target, recursion, backup, default encoding and encoding auto-detection. The encoding
 * combo box gets five fixed encodings once the handle exists. The reference menu is built on the
 * first click of its link: installed code pages are enumerated through a Win32 call, filtered,
 * deduplicated, sorted and split into columns, and picking an entry sets DefaultEncoding.
 * Validation reads DefaultEncoding and shows a red link holding the error text, which a click
 * shows in a balloon. Detection regexes are edited in a dialog and compiled on each read of
 * EncodingDetectors.
 */
namespace CybeRix.Greplace.MainFormPanels {
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Text;
	using System.Windows.Forms;
	using Microsoft.Win32;
	using SR = System.Text.RegularExpressions;
	
	/// <summary>
	/// オプション パネル
	/// </summary>
	public class OptionPanel : System.Windows.Forms.UserControl {
		/// <summary>
		/// Shown or hidden by ValidateDefaultEncoding; its Tag holds the message of the last failed
		/// validation.
		/// </summary>
		private System.Windows.Forms.LinkLabel linkLabel_defaultEncoding_validator;
		private System.Windows.Forms.LinkLabel linkLabel_defaultEncoding_refer;
		/// <summary>
		/// Opens the dialog that edits NamedEncodingDetectors.
		/// </summary>
		private System.Windows.Forms.LinkLabelEx linkLabel_autoDetectEncoding_edit;
		private System.Windows.Forms.CheckBox checkBox_autoBackup;
		private System.Windows.Forms.CheckBox checkBox_recursive;
		private System.Windows.Forms.CheckBox checkBox_autoDetectEncoding;
		/// <summary>
		/// Its items are Encoding objects; when its text matches no item, DefaultEncoding resolves
		/// the text as an encoding name.
		/// </summary>
		private System.Windows.Forms.EditComboBox comboBox_defaultEncoding;
		/// <summary>
		/// Item order must follow GrepTargets minus one, because the GrepTarget property converts
		/// by offset.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBox_grepTarget;
		/// <summary>
		/// Item order must follow RegexMode, because UseRegex casts the index directly.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBox_useRegex;
		private System.Windows.Forms.Label label_defaultEncoding_label;
		private System.Windows.Forms.Label label_grepTarget_label;
		private System.Windows.Forms.Label label_useRegex_label;
		private System.Windows.Forms.Label label_headLine;
		/// <summary>
		/// Stays empty until the reference link is first clicked; afterwards item i stands for
		/// encodings[i].
		/// </summary>
		private System.Windows.Forms.ContextMenu contextMenu_referEncoding;
		private System.Windows.Forms.ToolTip toolTip;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// RegexModeが変化されたときに発生します。
		/// </summary>
		public event EventHandler UseRegexChanged;
		
		/// <summary>
		/// システムにインストールされている
		/// 全てのエンコーディングのリスト
		/// </summary>
		readonly ArrayList encodings = new ArrayList();
		
		/// <summary>
		/// 自動検出処理字に用いる
		/// 正規表現と → マルチバイトコード の連想配列
		/// </summary>
		NamedRegex[] namedEncodingDetectors = new NamedRegex[0];
		
		
		/// <summary>
		/// Only builds the controls; the encoding list is filled later, in OnHandleCreated.
		/// </summary>
		public OptionPanel() {
			InitializeComponent();
			// Selects the first search target so GrepTarget never reads an index of -1.
			comboBox_grepTarget.SelectedIndex = 0;
		}
		
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// The container owns the tooltip, so disposing it releases the tooltip too.
			if( disposing && (components != null) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		
		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OptionPanel));
			this.linkLabel_defaultEncoding_validator = new System.Windows.Forms.LinkLabel();
			this.linkLabel_defaultEncoding_refer = new System.Windows.Forms.LinkLabel();
			this.linkLabel_autoDetectEncoding_edit = new System.Windows.Forms.LinkLabelEx();
			this.checkBox_autoBackup = new System.Windows.Forms.CheckBox();
			this.checkBox_recursive = new System.Windows.Forms.CheckBox();
			this.checkBox_autoDetectEncoding = new System.Windows.Forms.CheckBox();
			this.comboBox_defaultEncoding = new System.Windows.Forms.EditComboBox();
			this.comboBox_grepTarget = new System.Windows.Forms.ComboBox();
			this.comboBox_useRegex = new System.Windows.Forms.ComboBox();
			this.label_defaultEncoding_label = new System.Windows.Forms.Label();
			this.label_grepTarget_label = new System.Windows.Forms.Label();
			this.label_useRegex_label = new System.Windows.Forms.Label();
			this.label_headLine = new System.Windows.Forms.Label();
			this.contextMenu_referEncoding = new System.Windows.Forms.ContextMenu();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// linkLabel_defaultEncoding_validator
			// 
			this.linkLabel_defaultEncoding_validator.AccessibleDescription = resources.GetString("linkLabel_defaultEncoding_validator.AccessibleDescription");
			this.linkLabel_defaultEncoding_validator.AccessibleName = resources.GetString("linkLabel_defaultEncoding_validator.AccessibleName");
			this.linkLabel_defaultEncoding_validator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("linkLabel_defaultEncoding_validator.Anchor")));
			this.linkLabel_defaultEncoding_validator.AutoSize = ((bool)(resources.GetObject("linkLabel_defaultEncoding_validator.AutoSize")));
			this.linkLabel_defaultEncoding_validator.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("linkLabel_defaultEncoding_validator.Dock")));
			this.linkLabel_defaultEncoding_validator.Enabled = ((bool)(resources.GetObject("linkLabel_defaultEncoding_validator.Enabled")));
			this.linkLabel_defaultEncoding_validator.Font = ((System.Drawing.Font)(resources.GetObject("linkLabel_defaultEncoding_validator.Font")));
			this.linkLabel_defaultEncoding_validator.Image = ((System.Drawing.Image)(resources.GetObject("linkLabel_defaultEncoding_validator.Image")));
			this.linkLabel_defaultEncoding_validator.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkLabel_defaultEncoding_validator.ImageAlign")));
			this.linkLabel_defaultEncoding_validator.ImageIndex = ((int)(resources.GetObject("linkLabel_defaultEncoding_validator.ImageIndex")));
			this.linkLabel_defaultEncoding_validator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("linkLabel_defaultEncoding_validator.ImeMode")));
			this.linkLabel_defaultEncoding_validator.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("linkLabel_defaultEncoding_validator.LinkArea")));
			this.linkLabel_defaultEncoding_validator.LinkColor = System.Drawing.Color.Red;
			this.linkLabel_defaultEncoding_validator.Location = ((System.Drawing.Point)(resources.GetObject("linkLabel_defaultEncoding_validator.Location")));
			this.linkLabel_defaultEncoding_validator.Name = "linkLabel_defaultEncoding_validator";
			this.linkLabel_defaultEncoding_validator.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("linkLabel_defaultEncoding_validator.RightToLeft")));
			this.linkLabel_defaultEncoding_validator.Size = ((System.Drawing.Size)(resources.GetObject("linkLabel_defaultEncoding_validator.Size")));
			this.linkLabel_defaultEncoding_validator.TabIndex = ((int)(resources.GetObject("linkLabel_defaultEncoding_validator.TabIndex")));
			this.linkLabel_defaultEncoding_validator.TabStop = true;
			this.linkLabel_defaultEncoding_validator.Text = resources.GetString("linkLabel_defaultEncoding_validator.Text");
			this.linkLabel_defaultEncoding_validator.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkLabel_defaultEncoding_validator.TextAlign")));
			this.toolTip.SetToolTip(this.linkLabel_defaultEncoding_validator, resources.GetString("linkLabel_defaultEncoding_validator.ToolTip"));
			this.linkLabel_defaultEncoding_validator.Visible = ((bool)(resources.GetObject("linkLabel_defaultEncoding_validator.Visible")));
			this.linkLabel_defaultEncoding_validator.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_defaultEncoding_validator_LinkClicked);
			// 
			// linkLabel_defaultEncoding_refer
			// 
			this.linkLabel_defaultEncoding_refer.AccessibleDescription = resources.GetString("linkLabel_defaultEncoding_refer.AccessibleDescription");
			this.linkLabel_defaultEncoding_refer.AccessibleName = resources.GetString("linkLabel_defaultEncoding_refer.AccessibleName");
			this.linkLabel_defaultEncoding_refer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("linkLabel_defaultEncoding_refer.Anchor")));
			this.linkLabel_defaultEncoding_refer.AutoSize = ((bool)(resources.GetObject("linkLabel_defaultEncoding_refer.AutoSize")));
			this.linkLabel_defaultEncoding_refer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("linkLabel_defaultEncoding_refer.Dock")));
			this.linkLabel_defaultEncoding_refer.Enabled = ((bool)(resources.GetObject("linkLabel_defaultEncoding_refer.Enabled")));
			this.linkLabel_defaultEncoding_refer.Font = ((System.Drawing.Font)(resources.GetObject("linkLabel_defaultEncoding_refer.Font")));
			this.linkLabel_defaultEncoding_refer.Image = ((System.Drawing.Image)(resources.GetObject("linkLabel_defaultEncoding_refer.Image")));
			this.linkLabel_defaultEncoding_refer.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkLabel_defaultEncoding_refer.ImageAlign")));
			this.linkLabel_defaultEncoding_refer.ImageIndex = ((int)(resources.GetObject("linkLabel_defaultEncoding_refer.ImageIndex")));
			this.linkLabel_defaultEncoding_refer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("linkLabel_defaultEncoding_refer.ImeMode")));
			this.linkLabel_defaultEncoding_refer.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("linkLabel_defaultEncoding_refer.LinkArea")));
			this.linkLabel_defaultEncoding_refer.Location = ((System.Drawing.Point)(resources.GetObject("linkLabel_defaultEncoding_refer.Location")));
			this.linkLabel_defaultEncoding_refer.Name = "linkLabel_defaultEncoding_refer";
			this.linkLabel_defaultEncoding_refer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("linkLabel_defaultEncoding_refer.RightToLeft")));
			this.linkLabel_defaultEncoding_refer.Size = ((System.Drawing.Size)(resources.GetObject("linkLabel_defaultEncoding_refer.Size")));
			this.linkLabel_defaultEncoding_refer.TabIndex = ((int)(resources.GetObject("linkLabel_defaultEncoding_refer.TabIndex")));
			this.linkLabel_defaultEncoding_refer.TabStop = true;
			this.linkLabel_defaultEncoding_refer.Text = resources.GetString("linkLabel_defaultEncoding_refer.Text");
			this.linkLabel_defaultEncoding_refer.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkLabel_defaultEncoding_refer.TextAlign")));
			this.toolTip.SetToolTip(this.linkLabel_defaultEncoding_refer, resources.GetString("linkLabel_defaultEncoding_refer.ToolTip"));
			this.linkLabel_defaultEncoding_refer.Visible = ((bool)(resources.GetObject("linkLabel_defaultEncoding_refer.Visible")));
			this.linkLabel_defaultEncoding_refer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_defaultEncoding_refer_LinkClicked);
			// 
			// linkLabel_autoDetectEncoding_edit
			// 
			this.linkLabel_autoDetectEncoding_edit.AccessibleDescription = resources.GetString("linkLabel_autoDetectEncoding_edit.AccessibleDescription");
			this.linkLabel_autoDetectEncoding_edit.AccessibleName = resources.GetString("linkLabel_autoDetectEncoding_edit.AccessibleName");
			this.linkLabel_autoDetectEncoding_edit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("linkLabel_autoDetectEncoding_edit.Anchor")));
			this.linkLabel_autoDetectEncoding_edit.AutoSize = ((bool)(resources.GetObject("linkLabel_autoDetectEncoding_edit.AutoSize")));
			this.linkLabel_autoDetectEncoding_edit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("linkLabel_autoDetectEncoding_edit.Dock")));
			this.linkLabel_autoDetectEncoding_edit.Enabled = ((bool)(resources.GetObject("linkLabel_autoDetectEncoding_edit.Enabled")));
			this.linkLabel_autoDetectEncoding_edit.Font = ((System.Drawing.Font)(resources.GetObject("linkLabel_autoDetectEncoding_edit.Font")));
			this.linkLabel_autoDetectEncoding_edit.Image = ((System.Drawing.Image)(resources.GetObject("linkLabel_autoDetectEncoding_edit.Image")));
			this.linkLabel_autoDetectEncoding_edit.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkLabel_autoDetectEncoding_edit.ImageAlign")));
			this.linkLabel_autoDetectEncoding_edit.ImageIndex = ((int)(resources.GetObject("linkLabel_autoDetectEncoding_edit.ImageIndex")));
			this.linkLabel_autoDetectEncoding_edit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("linkLabel_autoDetectEncoding_edit.ImeMode")));
			this.linkLabel_autoDetectEncoding_edit.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("linkLabel_autoDetectEncoding_edit.LinkArea")));
			this.linkLabel_autoDetectEncoding_edit.Location = ((System.Drawing.Point)(resources.GetObject("linkLabel_autoDetectEncoding_edit.Location")));
			this.linkLabel_autoDetectEncoding_edit.Name = "linkLabel_autoDetectEncoding_edit";
			this.linkLabel_autoDetectEncoding_edit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("linkLabel_autoDetectEncoding_edit.RightToLeft")));
			this.linkLabel_autoDetectEncoding_edit.Size = ((System.Drawing.Size)(resources.GetObject("linkLabel_autoDetectEncoding_edit.Size")));
			this.linkLabel_autoDetectEncoding_edit.TabIndex = ((int)(resources.GetObject("linkLabel_autoDetectEncoding_edit.TabIndex")));
			this.linkLabel_autoDetectEncoding_edit.TabStop = true;
			this.linkLabel_autoDetectEncoding_edit.Text = resources.GetString("linkLabel_autoDetectEncoding_edit.Text");
			this.linkLabel_autoDetectEncoding_edit.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkLabel_autoDetectEncoding_edit.TextAlign")));
			this.toolTip.SetToolTip(this.linkLabel_autoDetectEncoding_edit, resources.GetString("linkLabel_autoDetectEncoding_edit.ToolTip"));
			this.linkLabel_autoDetectEncoding_edit.Url = "";
			this.linkLabel_autoDetectEncoding_edit.Visible = ((bool)(resources.GetObject("linkLabel_autoDetectEncoding_edit.Visible")));
			this.linkLabel_autoDetectEncoding_edit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_autoDetectEncoding_edit_LinkClicked);
			// 
			// checkBox_autoBackup
			// 
			this.checkBox_autoBackup.AccessibleDescription = resources.GetString("checkBox_autoBackup.AccessibleDescription");
			this.checkBox_autoBackup.AccessibleName = resources.GetString("checkBox_autoBackup.AccessibleName");
			this.checkBox_autoBackup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkBox_autoBackup.Anchor")));
			this.checkBox_autoBackup.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkBox_autoBackup.Appearance")));
			this.checkBox_autoBackup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkBox_autoBackup.BackgroundImage")));
			this.checkBox_autoBackup.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBox_autoBackup.CheckAlign")));
			this.checkBox_autoBackup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkBox_autoBackup.Dock")));
			this.checkBox_autoBackup.Enabled = ((bool)(resources.GetObject("checkBox_autoBackup.Enabled")));
			this.checkBox_autoBackup.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkBox_autoBackup.FlatStyle")));
			this.checkBox_autoBackup.Font = ((System.Drawing.Font)(resources.GetObject("checkBox_autoBackup.Font")));
			this.checkBox_autoBackup.Image = ((System.Drawing.Image)(resources.GetObject("checkBox_autoBackup.Image")));
			this.checkBox_autoBackup.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBox_autoBackup.ImageAlign")));
			this.checkBox_autoBackup.ImageIndex = ((int)(resources.GetObject("checkBox_autoBackup.ImageIndex")));
			this.checkBox_autoBackup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkBox_autoBackup.ImeMode")));
			this.checkBox_autoBackup.Location = ((System.Drawing.Point)(resources.GetObject("checkBox_autoBackup.Location")));
			this.checkBox_autoBackup.Name = "checkBox_autoBackup";
			this.checkBox_autoBackup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkBox_autoBackup.RightToLeft")));
			this.checkBox_autoBackup.Size = ((System.Drawing.Size)(resources.GetObject("checkBox_autoBackup.Size")));
			this.checkBox_autoBackup.TabIndex = ((int)(resources.GetObject("checkBox_autoBackup.TabIndex")));
			this.checkBox_autoBackup.Text = resources.GetString("checkBox_autoBackup.Text");
			this.checkBox_autoBackup.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBox_autoBackup.TextAlign")));
			this.toolTip.SetToolTip(this.checkBox_autoBackup, resources.GetString("checkBox_autoBackup.ToolTip"));
			this.checkBox_autoBackup.Visible = ((bool)(resources.GetObject("checkBox_autoBackup.Visible")));
			// 
			// checkBox_recursive
			// 
			this.checkBox_recursive.AccessibleDescription = resources.GetString("checkBox_recursive.AccessibleDescription");
			this.checkBox_recursive.AccessibleName = resources.GetString("checkBox_recursive.AccessibleName");
			this.checkBox_recursive.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkBox_recursive.Anchor")));
			this.checkBox_recursive.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkBox_recursive.Appearance")));
			this.checkBox_recursive.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkBox_recursive.BackgroundImage")));
			this.checkBox_recursive.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBox_recursive.CheckAlign")));
			this.checkBox_recursive.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkBox_recursive.Dock")));
			this.checkBox_recursive.Enabled = ((bool)(resources.GetObject("checkBox_recursive.Enabled")));
			this.checkBox_recursive.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkBox_recursive.FlatStyle")));
			this.checkBox_recursive.Font = ((System.Drawing.Font)(resources.GetObject("checkBox_recursive.Font")));
			this.checkBox_recursive.Image = ((System.Drawing.Image)(resources.GetObject("checkBox_recursive.Image")));
			this.checkBox_recursive.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBox_recursive.ImageAlign")));
			this.checkBox_recursive.ImageIndex = ((int)(resources.GetObject("checkBox_recursive.ImageIndex")));
			this.checkBox_recursive.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkBox_recursive.ImeMode")));
			this.checkBox_recursive.Location = ((System.Drawing.Point)(resources.GetObject("checkBox_recursive.Location")));
			this.checkBox_recursive.Name = "checkBox_recursive";
			this.checkBox_recursive.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkBox_recursive.RightToLeft")));
			this.checkBox_recursive.Size = ((System.Drawing.Size)(resources.GetObject("checkBox_recursive.Size")));
			this.checkBox_recursive.TabIndex = ((int)(resources.GetObject("checkBox_recursive.TabIndex")));
			this.checkBox_recursive.Text = resources.GetString("checkBox_recursive.Text");
			this.checkBox_recursive.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBox_recursive.TextAlign")));
			this.toolTip.SetToolTip(this.checkBox_recursive, resources.GetString("checkBox_recursive.ToolTip"));
			this.checkBox_recursive.Visible = ((bool)(resources.GetObject("checkBox_recursive.Visible")));
			// 
			// checkBox_autoDetectEncoding
			// 
			this.checkBox_autoDetectEncoding.AccessibleDescription = resources.GetString("checkBox_autoDetectEncoding.AccessibleDescription");
			this.checkBox_autoDetectEncoding.AccessibleName = resources.GetString("checkBox_autoDetectEncoding.AccessibleName");
			this.checkBox_autoDetectEncoding.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkBox_autoDetectEncoding.Anchor")));
			this.checkBox_autoDetectEncoding.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkBox_autoDetectEncoding.Appearance")));
			this.checkBox_autoDetectEncoding.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkBox_autoDetectEncoding.BackgroundImage")));
			this.checkBox_autoDetectEncoding.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBox_autoDetectEncoding.CheckAlign")));
			this.checkBox_autoDetectEncoding.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkBox_autoDetectEncoding.Dock")));
			this.checkBox_autoDetectEncoding.Enabled = ((bool)(resources.GetObject("checkBox_autoDetectEncoding.Enabled")));
			this.checkBox_autoDetectEncoding.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkBox_autoDetectEncoding.FlatStyle")));
			this.checkBox_autoDetectEncoding.Font = ((System.Drawing.Font)(resources.GetObject("checkBox_autoDetectEncoding.Font")));
			this.checkBox_autoDetectEncoding.Image = ((System.Drawing.Image)(resources.GetObject("checkBox_autoDetectEncoding.Image")));
			this.checkBox_autoDetectEncoding.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBox_autoDetectEncoding.ImageAlign")));
			this.checkBox_autoDetectEncoding.ImageIndex = ((int)(resources.GetObject("checkBox_autoDetectEncoding.ImageIndex")));
			this.checkBox_autoDetectEncoding.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkBox_autoDetectEncoding.ImeMode")));
			this.checkBox_autoDetectEncoding.Location = ((System.Drawing.Point)(resources.GetObject("checkBox_autoDetectEncoding.Location")));
			this.checkBox_autoDetectEncoding.Name = "checkBox_autoDetectEncoding";
			this.checkBox_autoDetectEncoding.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkBox_autoDetectEncoding.RightToLeft")));
			this.checkBox_autoDetectEncoding.Size = ((System.Drawing.Size)(resources.GetObject("checkBox_autoDetectEncoding.Size")));
			this.checkBox_autoDetectEncoding.TabIndex = ((int)(resources.GetObject("checkBox_autoDetectEncoding.TabIndex")));
			this.checkBox_autoDetectEncoding.Text = resources.GetString("checkBox_autoDetectEncoding.Text");
			this.checkBox_autoDetectEncoding.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBox_autoDetectEncoding.TextAlign")));
			this.toolTip.SetToolTip(this.checkBox_autoDetectEncoding, resources.GetString("checkBox_autoDetectEncoding.ToolTip"));
			this.checkBox_autoDetectEncoding.Visible = ((bool)(resources.GetObject("checkBox_autoDetectEncoding.Visible")));
			// 
			// comboBox_defaultEncoding
			// 
			this.comboBox_defaultEncoding.AccessibleDescription = resources.GetString("comboBox_defaultEncoding.AccessibleDescription");
			this.comboBox_defaultEncoding.AccessibleName = resources.GetString("comboBox_defaultEncoding.AccessibleName");
			this.comboBox_defaultEncoding.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboBox_defaultEncoding.Anchor")));
			this.comboBox_defaultEncoding.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboBox_defaultEncoding.BackgroundImage")));
			this.comboBox_defaultEncoding.DeselectOnChange = true;
			this.comboBox_defaultEncoding.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox_defaultEncoding.Dock")));
			this.comboBox_defaultEncoding.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBox_defaultEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_defaultEncoding.DropDownWidth = 120;
			this.comboBox_defaultEncoding.Enabled = ((bool)(resources.GetObject("comboBox_defaultEncoding.Enabled")));
			this.comboBox_defaultEncoding.Font = ((System.Drawing.Font)(resources.GetObject("comboBox_defaultEncoding.Font")));
			this.comboBox_defaultEncoding.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBox_defaultEncoding.ImeMode")));
			this.comboBox_defaultEncoding.IntegralHeight = ((bool)(resources.GetObject("comboBox_defaultEncoding.IntegralHeight")));
			this.comboBox_defaultEncoding.ItemHeight = ((int)(resources.GetObject("comboBox_defaultEncoding.ItemHeight")));
			this.comboBox_defaultEncoding.Location = ((System.Drawing.Point)(resources.GetObject("comboBox_defaultEncoding.Location")));
			this.comboBox_defaultEncoding.MaxDropDownItems = ((int)(resources.GetObject("comboBox_defaultEncoding.MaxDropDownItems")));
			this.comboBox_defaultEncoding.MaxLength = ((int)(resources.GetObject("comboBox_defaultEncoding.MaxLength")));
			this.comboBox_defaultEncoding.Name = "comboBox_defaultEncoding";
			this.comboBox_defaultEncoding.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBox_defaultEncoding.RightToLeft")));
			this.comboBox_defaultEncoding.Size = ((System.Drawing.Size)(resources.GetObject("comboBox_defaultEncoding.Size")));
			this.comboBox_defaultEncoding.TabIndex = ((int)(resources.GetObject("comboBox_defaultEncoding.TabIndex")));
			this.comboBox_defaultEncoding.TabStop = false;
			this.comboBox_defaultEncoding.Text = resources.GetString("comboBox_defaultEncoding.Text");
			this.toolTip.SetToolTip(this.comboBox_defaultEncoding, resources.GetString("comboBox_defaultEncoding.ToolTip"));
			this.comboBox_defaultEncoding.Visible = ((bool)(resources.GetObject("comboBox_defaultEncoding.Visible")));
			this.comboBox_defaultEncoding.Validating += new System.ComponentModel.CancelEventHandler(this.comboBox_defaultEncoding_Validating);
			// 
			// comboBox_grepTarget
			// 
			this.comboBox_grepTarget.AccessibleDescription = resources.GetString("comboBox_grepTarget.AccessibleDescription");
			this.comboBox_grepTarget.AccessibleName = resources.GetString("comboBox_grepTarget.AccessibleName");
			this.comboBox_grepTarget.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboBox_grepTarget.Anchor")));
			this.comboBox_grepTarget.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboBox_grepTarget.BackgroundImage")));
			this.comboBox_grepTarget.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox_grepTarget.Dock")));
			this.comboBox_grepTarget.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_grepTarget.Enabled = ((bool)(resources.GetObject("comboBox_grepTarget.Enabled")));
			this.comboBox_grepTarget.Font = ((System.Drawing.Font)(resources.GetObject("comboBox_grepTarget.Font")));
			this.comboBox_grepTarget.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBox_grepTarget.ImeMode")));
			this.comboBox_grepTarget.IntegralHeight = ((bool)(resources.GetObject("comboBox_grepTarget.IntegralHeight")));
			this.comboBox_grepTarget.ItemHeight = ((int)(resources.GetObject("comboBox_grepTarget.ItemHeight")));
			this.comboBox_grepTarget.Items.AddRange(new object[] {
			resources.GetString("comboBox_grepTarget.Items"),
			resources.GetString("comboBox_grepTarget.Items1"),
			resources.GetString("comboBox_grepTarget.Items2")});
			this.comboBox_grepTarget.Location = ((System.Drawing.Point)(resources.GetObject("comboBox_grepTarget.Location")));
			this.comboBox_grepTarget.MaxDropDownItems = ((int)(resources.GetObject("comboBox_grepTarget.MaxDropDownItems")));
			this.comboBox_grepTarget.MaxLength = ((int)(resources.GetObject("comboBox_grepTarget.MaxLength")));
			this.comboBox_grepTarget.Name = "comboBox_grepTarget";
			this.comboBox_grepTarget.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBox_grepTarget.RightToLeft")));
			this.comboBox_grepTarget.Size = ((System.Drawing.Size)(resources.GetObject("comboBox_grepTarget.Size")));
			this.comboBox_grepTarget.TabIndex = ((int)(resources.GetObject("comboBox_grepTarget.TabIndex")));
			this.comboBox_grepTarget.Text = resources.GetString("comboBox_grepTarget.Text");
			this.toolTip.SetToolTip(this.comboBox_grepTarget, resources.GetString("comboBox_grepTarget.ToolTip"));
			this.comboBox_grepTarget.Visible = ((bool)(resources.GetObject("comboBox_grepTarget.Visible")));
			// 
			// comboBox_useRegex
			// 
			this.comboBox_useRegex.AccessibleDescription = resources.GetString("comboBox_useRegex.AccessibleDescription");
			this.comboBox_useRegex.AccessibleName = resources.GetString("comboBox_useRegex.AccessibleName");
			this.comboBox_useRegex.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboBox_useRegex.Anchor")));
			this.comboBox_useRegex.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboBox_useRegex.BackgroundImage")));
			this.comboBox_useRegex.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox_useRegex.Dock")));
			this.comboBox_useRegex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_useRegex.Enabled = ((bool)(resources.GetObject("comboBox_useRegex.Enabled")));
			this.comboBox_useRegex.Font = ((System.Drawing.Font)(resources.GetObject("comboBox_useRegex.Font")));
			this.comboBox_useRegex.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBox_useRegex.ImeMode")));
			this.comboBox_useRegex.IntegralHeight = ((bool)(resources.GetObject("comboBox_useRegex.IntegralHeight")));
			this.comboBox_useRegex.ItemHeight = ((int)(resources.GetObject("comboBox_useRegex.ItemHeight")));
			this.comboBox_useRegex.Items.AddRange(new object[] {
			resources.GetString("comboBox_useRegex.Items"),
			resources.GetString("comboBox_useRegex.Items1"),
			resources.GetString("comboBox_useRegex.Items2")});
			this.comboBox_useRegex.Location = ((System.Drawing.Point)(resources.GetObject("comboBox_useRegex.Location")));
			this.comboBox_useRegex.MaxDropDownItems = ((int)(resources.GetObject("comboBox_useRegex.MaxDropDownItems")));
			this.comboBox_useRegex.MaxLength = ((int)(resources.GetObject("comboBox_useRegex.MaxLength")));
			this.comboBox_useRegex.Name = "comboBox_useRegex";
			this.comboBox_useRegex.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBox_useRegex.RightToLeft")));
			this.comboBox_useRegex.Size = ((System.Drawing.Size)(resources.GetObject("comboBox_useRegex.Size")));
			this.comboBox_useRegex.TabIndex = ((int)(resources.GetObject("comboBox_useRegex.TabIndex")));
			this.comboBox_useRegex.Text = resources.GetString("comboBox_useRegex.Text");
			this.toolTip.SetToolTip(this.comboBox_useRegex, resources.GetString("comboBox_useRegex.ToolTip"));
			this.comboBox_useRegex.Visible = ((bool)(resources.GetObject("comboBox_useRegex.Visible")));
			this.comboBox_useRegex.SelectedIndexChanged += new System.EventHandler(this.comboBox_useRegex_SelectedIndexChanged);
			// 
			// label_defaultEncoding_label
			// 
			this.label_defaultEncoding_label.AccessibleDescription = resources.GetString("label_defaultEncoding_label.AccessibleDescription");
			this.label_defaultEncoding_label.AccessibleName = resources.GetString("label_defaultEncoding_label.AccessibleName");
			this.label_defaultEncoding_label.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label_defaultEncoding_label.Anchor")));
			this.label_defaultEncoding_label.AutoSize = ((bool)(resources.GetObject("label_defaultEncoding_label.AutoSize")));
			this.label_defaultEncoding_label.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label_defaultEncoding_label.Dock")));
			this.label_defaultEncoding_label.Enabled = ((bool)(resources.GetObject("label_defaultEncoding_label.Enabled")));
			this.label_defaultEncoding_label.Font = ((System.Drawing.Font)(resources.GetObject("label_defaultEncoding_label.Font")));
			this.label_defaultEncoding_label.Image = ((System.Drawing.Image)(resources.GetObject("label_defaultEncoding_label.Image")));
			this.label_defaultEncoding_label.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_defaultEncoding_label.ImageAlign")));
			this.label_defaultEncoding_label.ImageIndex = ((int)(resources.GetObject("label_defaultEncoding_label.ImageIndex")));
			this.label_defaultEncoding_label.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label_defaultEncoding_label.ImeMode")));
			this.label_defaultEncoding_label.Location = ((System.Drawing.Point)(resources.GetObject("label_defaultEncoding_label.Location")));
			this.label_defaultEncoding_label.Name = "label_defaultEncoding_label";
			this.label_defaultEncoding_label.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label_defaultEncoding_label.RightToLeft")));
			this.label_defaultEncoding_label.Size = ((System.Drawing.Size)(resources.GetObject("label_defaultEncoding_label.Size")));
			this.label_defaultEncoding_label.TabIndex = ((int)(resources.GetObject("label_defaultEncoding_label.TabIndex")));
			this.label_defaultEncoding_label.Text = resources.GetString("label_defaultEncoding_label.Text");
			this.label_defaultEncoding_label.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_defaultEncoding_label.TextAlign")));
			this.toolTip.SetToolTip(this.label_defaultEncoding_label, resources.GetString("label_defaultEncoding_label.ToolTip"));
			this.label_defaultEncoding_label.Visible = ((bool)(resources.GetObject("label_defaultEncoding_label.Visible")));
			// 
			// label_grepTarget_label
			// 
			this.label_grepTarget_label.AccessibleDescription = resources.GetString("label_grepTarget_label.AccessibleDescription");
			this.label_grepTarget_label.AccessibleName = resources.GetString("label_grepTarget_label.AccessibleName");
			this.label_grepTarget_label.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label_grepTarget_label.Anchor")));
			this.label_grepTarget_label.AutoSize = ((bool)(resources.GetObject("label_grepTarget_label.AutoSize")));
			this.label_grepTarget_label.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label_grepTarget_label.Dock")));
			this.label_grepTarget_label.Enabled = ((bool)(resources.GetObject("label_grepTarget_label.Enabled")));
			this.label_grepTarget_label.Font = ((System.Drawing.Font)(resources.GetObject("label_grepTarget_label.Font")));
			this.label_grepTarget_label.Image = ((System.Drawing.Image)(resources.GetObject("label_grepTarget_label.Image")));
			this.label_grepTarget_label.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_grepTarget_label.ImageAlign")));
			this.label_grepTarget_label.ImageIndex = ((int)(resources.GetObject("label_grepTarget_label.ImageIndex")));
			this.label_grepTarget_label.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label_grepTarget_label.ImeMode")));
			this.label_grepTarget_label.Location = ((System.Drawing.Point)(resources.GetObject("label_grepTarget_label.Location")));
			this.label_grepTarget_label.Name = "label_grepTarget_label";
			this.label_grepTarget_label.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label_grepTarget_label.RightToLeft")));
			this.label_grepTarget_label.Size = ((System.Drawing.Size)(resources.GetObject("label_grepTarget_label.Size")));
			this.label_grepTarget_label.TabIndex = ((int)(resources.GetObject("label_grepTarget_label.TabIndex")));
			this.label_grepTarget_label.Text = resources.GetString("label_grepTarget_label.Text");
			this.label_grepTarget_label.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_grepTarget_label.TextAlign")));
			this.toolTip.SetToolTip(this.label_grepTarget_label, resources.GetString("label_grepTarget_label.ToolTip"));
			this.label_grepTarget_label.Visible = ((bool)(resources.GetObject("label_grepTarget_label.Visible")));
			// 
			// label_useRegex_label
			// 
			this.label_useRegex_label.AccessibleDescription = resources.GetString("label_useRegex_label.AccessibleDescription");
			this.label_useRegex_label.AccessibleName = resources.GetString("label_useRegex_label.AccessibleName");
			this.label_useRegex_label.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label_useRegex_label.Anchor")));
			this.label_useRegex_label.AutoSize = ((bool)(resources.GetObject("label_useRegex_label.AutoSize")));
			this.label_useRegex_label.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label_useRegex_label.Dock")));
			this.label_useRegex_label.Enabled = ((bool)(resources.GetObject("label_useRegex_label.Enabled")));
			this.label_useRegex_label.Font = ((System.Drawing.Font)(resources.GetObject("label_useRegex_label.Font")));
			this.label_useRegex_label.Image = ((System.Drawing.Image)(resources.GetObject("label_useRegex_label.Image")));
			this.label_useRegex_label.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_useRegex_label.ImageAlign")));
			this.label_useRegex_label.ImageIndex = ((int)(resources.GetObject("label_useRegex_label.ImageIndex")));
			this.label_useRegex_label.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label_useRegex_label.ImeMode")));
			this.label_useRegex_label.Location = ((System.Drawing.Point)(resources.GetObject("label_useRegex_label.Location")));
			this.label_useRegex_label.Name = "label_useRegex_label";
			this.label_useRegex_label.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label_useRegex_label.RightToLeft")));
			this.label_useRegex_label.Size = ((System.Drawing.Size)(resources.GetObject("label_useRegex_label.Size")));
			this.label_useRegex_label.TabIndex = ((int)(resources.GetObject("label_useRegex_label.TabIndex")));
			this.label_useRegex_label.Text = resources.GetString("label_useRegex_label.Text");
			this.label_useRegex_label.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_useRegex_label.TextAlign")));
			this.toolTip.SetToolTip(this.label_useRegex_label, resources.GetString("label_useRegex_label.ToolTip"));
			this.label_useRegex_label.Visible = ((bool)(resources.GetObject("label_useRegex_label.Visible")));
			// 
			// label_headLine
			// 
			this.label_headLine.AccessibleDescription = resources.GetString("label_headLine.AccessibleDescription");
			this.label_headLine.AccessibleName = resources.GetString("label_headLine.AccessibleName");
			this.label_headLine.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label_headLine.Anchor")));
			this.label_headLine.AutoSize = ((bool)(resources.GetObject("label_headLine.AutoSize")));
			this.label_headLine.BackColor = System.Drawing.Color.Navy;
			this.label_headLine.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label_headLine.Dock")));
			this.label_headLine.Enabled = ((bool)(resources.GetObject("label_headLine.Enabled")));
			this.label_headLine.Font = ((System.Drawing.Font)(resources.GetObject("label_headLine.Font")));
			this.label_headLine.ForeColor = System.Drawing.Color.White;
			this.label_headLine.Image = ((System.Drawing.Image)(resources.GetObject("label_headLine.Image")));
			this.label_headLine.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_headLine.ImageAlign")));
			this.label_headLine.ImageIndex = ((int)(resources.GetObject("label_headLine.ImageIndex")));
			this.label_headLine.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label_headLine.ImeMode")));
			this.label_headLine.Location = ((System.Drawing.Point)(resources.GetObject("label_headLine.Location")));
			this.label_headLine.Name = "label_headLine";
			this.label_headLine.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label_headLine.RightToLeft")));
			this.label_headLine.Size = ((System.Drawing.Size)(resources.GetObject("label_headLine.Size")));
			this.label_headLine.TabIndex = ((int)(resources.GetObject("label_headLine.TabIndex")));
			this.label_headLine.Text = resources.GetString("label_headLine.Text");
			this.label_headLine.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_headLine.TextAlign")));
			this.toolTip.SetToolTip(this.label_headLine, resources.GetString("label_headLine.ToolTip"));
			this.label_headLine.Visible = ((bool)(resources.GetObject("label_headLine.Visible")));
			// 
			// contextMenu_referEncoding
			// 
			this.contextMenu_referEncoding.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("contextMenu_referEncoding.RightToLeft")));
			// 
			// OptionPanel
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.label_headLine);
			this.Controls.Add(this.checkBox_autoDetectEncoding);
			this.Controls.Add(this.linkLabel_defaultEncoding_validator);
			this.Controls.Add(this.checkBox_recursive);
			this.Controls.Add(this.linkLabel_defaultEncoding_refer);
			this.Controls.Add(this.label_grepTarget_label);
			this.Controls.Add(this.comboBox_grepTarget);
			this.Controls.Add(this.label_useRegex_label);
			this.Controls.Add(this.comboBox_defaultEncoding);
			this.Controls.Add(this.linkLabel_autoDetectEncoding_edit);
			this.Controls.Add(this.comboBox_useRegex);
			this.Controls.Add(this.label_defaultEncoding_label);
			this.Controls.Add(this.checkBox_autoBackup);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "OptionPanel";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.ResumeLayout(false);
		}
		#endregion
		
		/// <summary>
		/// システムコードページを初期化します。
		/// </summary>
		protected override void OnHandleCreated(EventArgs e) {
			base.OnHandleCreated(e);
			// The combo box is filled only after the handle exists. The designer path returns
			// early in DefaultEncoding.
			InitializeEncodingComboBox();
		}
		
		/// <summary>
		/// 字コードコンボボックスを初期化します。
		/// </summary>
		private void InitializeEncodingComboBox() {
			// The Encoding instances themselves are added, so the DefaultEncoding getter can cast
			// SelectedItem back to Encoding.
			this.comboBox_defaultEncoding.Items.AddRange(new object[] {
				Encoding.Default,
				Encoding.UTF8,
				Encoding.Unicode,
				Encoding.BigEndianUnicode,
				Encoding.UTF7,
			});
			comboBox_defaultEncoding.ValueMember = "EncodingName";
			// .NET shows the value member when no display member is set; Mono needs it named.
			comboBox_defaultEncoding.DisplayMember = "EncodingName";
			// The setter finds Encoding.Default among the items just added and writes its
			// EncodingName into the text.
			DefaultEncoding = Encoding.Default;
		}
		
		/// <summary>
		/// 文字コード参照メニューを初期化します。
		/// </summary>
		private void InitializeEncodingMenu() {
			// Enumerating code pages is skipped in the designer.
			if( DesignMode ) return;
			
			// The API calls EnumCodePageProcedure once per installed code page; that callback
			// fills encodings, and the sort runs after it.
			Win32.Kernel.Methods.EnumSystemCodePages(new Win32.Kernel.CodePageEnumProc(this.EnumCodePageProcedure), Win32.Kernel.EnumCodePageFlag.Installed);
			// Sorting must come before the menu items are added, because each item's index has to
			// match its position in encodings.
			encodings.Sort(new EncodingComparer());
			
			// Break the menu into columns: under 48 encodings all fit in one column, under 96 they
			// split into two halves, otherwise into thirds. For example, 100 encodings give (100 +
			// 2) / 3 = 34 items per column.
			int itemsPerColumn = ( encodings.Count < 48 ) ? 48 : ( encodings.Count < 96 ) ? ( encodings.Count + 1 ) / 2 : ( encodings.Count + 2 ) / 3;
			// Example: 60 encodings give (60 + 1) / 2 = 30 items per column, so a break falls only
			// at i = 30, making two columns.
			for( int i=0; i<encodings.Count; i++ ) {
				Encoding enc = (Encoding)encodings[i];
				contextMenu_referEncoding.MenuItems.Add(enc.EncodingName, new EventHandler(this.contextMenu_referEncoding_Click));
				// Index 0 is skipped so the first column never starts with a break. Menu item i
				// lines up with encodings[i] because items are added in the same order.
				if( i % itemsPerColumn == 0 && i != 0 ) {
					contextMenu_referEncoding.MenuItems[i].BarBreak = true;
				}
			}
		}

		/// <summary>
		/// コードページ参照時に呼び出されます
		/// </summary>
		/// <param name="name">[in] コードページ番号(10進数)</param>
		private bool EnumCodePageProcedure(string name) {
			try {
				// The callback receives the code page number as a decimal string. Code pages that
				// are not supported throw here; the empty catch skips them so enumeration
				// continues.
				Encoding enc = Encoding.GetEncoding(Convert.ToInt32(name));
				// The name parameter is reused to hold the display name for the filters below.
				name = enc.EncodingName;
				
				// IBM and DOS code pages are left out of the menu.
				if(
					name.StartsWith("IBM")
					|| name.IndexOf("DOS")>=0
					|| enc.WebName.StartsWith("IBM")
				) {
					return true;
				}
				// Entries with the same code page or the same web name are ignored, so each
				// encoding appears only once.
				foreach( Encoding comp in encodings ) {
					// A match on either code page or web name counts as a duplicate, and the first
					// one added stays.
					if( comp.CodePage == enc.CodePage || comp.WebName == enc.WebName ) {
						return true;
					}
				}
				// Reached only when no filter or duplicate check returned earlier.
				encodings.Add(enc);
			} catch {
			}
			// Returning true lets the enumeration continue even after a skip or a failure.
			return true;
		}
		
		
		#region プロパティ
		/// <summary>
		/// 正規表現での検索または置換かどうか
		/// </summary>
		[Category("Behavior")]
			[Browsable(false)]
			public RegexMode UseRegex {
			// With no selection the index is -1, and that value is cast as it is.
			get {
				// The combo box index is cast directly to RegexMode, so the item order must match
				// the enum values.
				return (RegexMode)comboBox_useRegex.SelectedIndex;
			}
			set {
				// The enum value is used as the item index, so a value outside the three items is
				// rejected by the combo box.
				comboBox_useRegex.SelectedIndex = (int)value;
			}
		}
		
		/// <summary>
		/// 修正時の検索対象
		/// </summary>
		[Category("Behavior")]
			[Browsable(false)]
			public GrepTargets GrepTarget {
			get {
				// The combo box index is offset by one from the GrepTargets value: index 0 maps to
				// 1. The setter subtracts the same offset.
				return (GrepTargets)(comboBox_grepTarget.SelectedIndex + 1);
			}
			set {
				// Example: value 1 selects index 0, and value 3 selects index 2.
				comboBox_grepTarget.SelectedIndex = (int)value - 1;
			}
		}
		
		/// <summary>
		/// 解決出来ない文字コードからの指定を禁止
		/// </summary>
		private void comboBox_defaultEncoding_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
			// The result is not used, and e.Cancel is left unset, so focus can still move on; the
			// error is shown only through the link.
			ValidateDefaultEncoding();
		}
		
		/// <summary>
		/// 規定の文字コードを検証します。
		/// </summary>
		public bool ValidateDefaultEncoding() {
			try {
				// Reading the property is the check itself; a failure is caught below.
				Encoding temp = this.DefaultEncoding;
				// Hides any error link left from an earlier failure once the value resolves.
				linkLabel_defaultEncoding_validator.Visible = false;
				return true;
			} catch( Exception ex ) {
				// The error message is stored in Tag so that clicking the link can show it in a
				// balloon.
				linkLabel_defaultEncoding_validator.Tag = ex.Message;
				linkLabel_defaultEncoding_validator.Visible = true;
				return false;
			}
		}

		/// <summary>
		/// エラーメッセージのリンクをクリックしたときに呼出されます
		/// </summary>
		private void linkLabel_defaultEncoding_validator_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			// The value is checked again before the balloon is shown, in case the text has become
			// valid since validation.
			if( ValidateDefaultEncoding() ) return;
			
			// The balloon is shown at the link and carries the message that
			// ValidateDefaultEncoding stored in its Tag.
			BalloonHelp b = new BalloonHelp();
			b.Caption = TextResource.Load("error");
			b.Content = (string)((Control)sender).Tag;
			b.ShowBalloon((Control)sender);
		}
		
		/// <summary>
		/// 参照ボタンがクリックされた時に発生するイベントです。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void linkLabel_defaultEncoding_refer_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			// The menu is built only on the first click, which delays enumerating code pages until
			// it is needed. Because of this check, encodings is filled only once.
			if( contextMenu_referEncoding.MenuItems.Count == 0 ) {
				// In design mode this returns without adding items, so the count stays 0 and the
				// check runs again on the next click.
				InitializeEncodingMenu();
			}
			// The menu opens at the link's right edge, level with its top.
			contextMenu_referEncoding.Show((Control)sender, new Point(((Control)sender).Width, 0));
		}
		
		private void contextMenu_referEncoding_Click(object sender, System.EventArgs e) {
			// The sender is the clicked menu item, and its Index is its position in the menu.
			MenuItem mi = (MenuItem)sender;
			// The menu item's index is used directly as an index into encodings, so the list must
			// not be re-sorted or changed after the menu is built.
			DefaultEncoding = (Encoding)encodings[mi.Index];
		}
		
		/// <summary>
		/// ファイル名の文字コード
		/// </summary>
		[Browsable(false)]
		public Encoding DefaultEncoding {
			get {
				// In the designer the controls are not read at all.
				if( DesignMode ) return Encoding.Default;
				if( comboBox_defaultEncoding.SelectedIndex >= 0 ) {
					// A selected item is already an Encoding, so no lookup by name is needed.
					return (Encoding)comboBox_defaultEncoding.SelectedItem;
				} else {
					// When the text matches no list item, it is resolved as an encoding name. An
					// unknown name throws here, and ValidateDefaultEncoding relies on that
					// exception.
					return Encoding.GetEncoding(comboBox_defaultEncoding.Text);
				}
			}
			set {
				foreach( object obj in comboBox_defaultEncoding.Items ) {
					// Encodings in the list are shown by EncodingName. Any other encoding is
					// written as its WebName so that the getter's GetEncoding call can resolve it
					// again.
					if( obj is Encoding && value.Equals(obj) ) {
						comboBox_defaultEncoding.Text = value.EncodingName;
						return;
					}
				}
				// Example: an encoding picked from the reference menu that is not one of the five
				// fixed items is written as its WebName.
				comboBox_defaultEncoding.Text = value.WebName;
			}
		}
		
		/// <summary>
		/// 文脈から得られる情報で文字コードを推定するか
		/// </summary>
		[Category("Behavior")]
			[Browsable(false)]
			public bool AutoDetectEncoding {
			get {
				return checkBox_autoDetectEncoding.Checked;
			}
			set {
				checkBox_autoDetectEncoding.Checked = value;
			}
		}
		
		[Browsable(false)]
		public SR.Regex[] EncodingDetectors {
			get {
				// An empty detector list gives an empty array.
				SR.Regex[] result = new SR.Regex[NamedEncodingDetectors.Length];
				for( int i=0; i<result.Length; i++ ) {
					// Line breaks the user typed in the dialog are removed before compiling. A new
					// Regex object is built on every read of this property.
					result[i] = new SR.Regex(NamedEncodingDetectors[i].Regex.Replace(Environment.NewLine, string.Empty), SR.RegexOptions.Multiline|SR.RegexOptions.Compiled|SR.RegexOptions.Singleline);
				}
				return result;
			}
		}
		
		/// <summary>
		/// 文字コードを判定するために参照する正規表現になまえを付けたリスト
		/// </summary>
		[Browsable(false)]
		public NamedRegex[] NamedEncodingDetectors {
			get {
				// Returns the stored array itself; the edit dialog hands back a new array that
				// replaces it.
				return this.namedEncodingDetectors;
			}
			set {
				this.namedEncodingDetectors = value;
			}
		}
		
		private void linkLabel_autoDetectEncoding_edit_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			// The dialog is disposed when the block ends, whether or not it was confirmed.
			using( NamedRegexDialog d = new NamedRegexDialog() ) {
				d.RegularExpressions = this.NamedEncodingDetectors;
				if( d.ShowDialog(this) == DialogResult.OK ) {
					// The list is replaced only on OK; any other result leaves the current
					// detectors unchanged.
					this.NamedEncodingDetectors = d.RegularExpressions;
				}
			}
		}
		#endregion
		
		#region 正規表現での置換・検索
		/// <summary>
		/// オプション設定画面で
		/// 正規表現のオプションが変動したときに呼出されます
		/// </summary>
		private void comboBox_useRegex_SelectedIndexChanged(object sender, System.EventArgs e) {
			// The check skips raising the event when no handler is attached; the event also fires
			// when the UseRegex setter changes the index.
			if( UseRegexChanged != null ) {
				UseRegexChanged(this, EventArgs.Empty);
			}
		}
		#endregion
		
		/// <summary>
		/// サブディレクトリをある場合も使用するか
		/// </summary>
		[Category("Behavior")]
			[Browsable(false)]
			public bool Recursive {
			get {
				return checkBox_recursive.Checked;
			}
			set {
				checkBox_recursive.Checked = value;
			}
		}
		
		/// <summary>
		/// 予備のファイルを作成するか
		/// </summary>
		[Category("Behavior")]
			[Browsable(false)]
			public bool AutoBackup {
			get {
				return checkBox_autoBackup.Checked;
			}
			set {
				checkBox_autoBackup.Checked = value;
			}
		}

		/// <summary>
		/// Sorts encodings by display name for the reference menu.
		/// </summary>
		class EncodingComparer : IComparer {
			/// <summary>
			/// Compares display names with culture-sensitive string comparison; equal names compare
			/// as 0, and no second key is used.
			/// </summary>
			public int Compare(object x, object y) {
				return ((Encoding)x).EncodingName.CompareTo(((Encoding)y).EncodingName);
			}
		}
	}
}
