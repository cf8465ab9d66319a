/*
 * Shows one grep hit in a balloon-style window: the file's relative path, the hit's name, the file
 * encoding, and the text before and after replacement with the matched part in red. The
 * constructor builds every control and reads its layout, captions and fonts from the resources of
 * this type. A caller then assigns GrepResult, whose setter fills the three value labels and
 * builds each rich text box from context pieces, coloring them by running character offsets. The
 * window closes when it is deactivated or when the pointer leaves its client area, as set up in
 * InitializeComponent and OnMouseLeave.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using System.Resources;

using CybeRix.Greplace.GreppedDatas;

namespace CybeRix.Greplace
{
	/// <summary>
	/// GreppedData の情報を表示するバルーン風ウィンドウ。
	/// </summary>
	public class GrepResultBalloon : BalloonWindow
	{
		#region Winformsデザイナ用定義・初期化

		/// <summary>
		/// Receives the relative path before replacement, taken from the result itself when it is a
		/// GreppedPath and from its Parent otherwise.
		/// </summary>
		private Label label_fileName;
		/// <summary>
		/// Caption for label_line; its text stays as the resources give it.
		/// </summary>
		private Label label_line_label;
		/// <summary>
		/// Receives the result's Name in the GrepResult setter.
		/// </summary>
		private Label label_line;
		/// <summary>
		/// Caption for label_encoding; nothing changes it after InitializeComponent.
		/// </summary>
		private Label label_encoding_label;
		/// <summary>
		/// Receives the encoding's EncodingName, or "(N/A)" when the setter finds no encoding for
		/// the result.
		/// </summary>
		private Label label_encoding;
		/// <summary>
		/// Holds the behind text, the matched text and the ahead text joined in that order, or only
		/// the path text for a GreppedPath.
		/// </summary>
		private RichTextBox richTextBox_beforeReplace;
		/// <summary>
		/// Uses the same layout as the before-replace box, with AfterReplace as the middle piece.
		/// </summary>
		private RichTextBox richTextBox_afterReplace;
		/// <summary>
		/// Caption shown with the before-replace box.
		/// </summary>
		private Label label_beforeReplace_label;
		/// <summary>
		/// Caption shown with the after-replace box; the name is used as spelled here and in its
		/// resource keys.
		/// </summary>
		private Label label_afterRepalce_label;
		/// <summary>
		/// Backing field for GrepResult; it stays null until the property is first assigned.
		/// </summary>
		private GreppedData grepResult;
		/// <summary>
		/// Dispose checks this for null before disposing it, so it may stay unassigned.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// WinFormDesignerでウィンドウを作るための初期化処理
		/// </summary>
		private void InitializeComponent ()
		{
			// Layout, text and fonts all come from resources keyed by this type. A localized
			// resource set can therefore change sizes and positions without touching this code.
			ResourceManager rm = new ResourceManager(typeof(GrepResultBalloon));
			// All nine controls are created before any property is set, so each one exists by the
			// time the Controls.Add calls further down run.
			this.label_fileName = new System.Windows.Forms.Label();
			// Creation order here differs from the Add order below; only the Add order affects
			// z-order and docking.
			this.label_line_label = new System.Windows.Forms.Label();
			this.label_line = new System.Windows.Forms.Label();
			this.label_beforeReplace_label = new System.Windows.Forms.Label();
			this.richTextBox_beforeReplace = new System.Windows.Forms.RichTextBox();
			this.richTextBox_afterReplace = new System.Windows.Forms.RichTextBox();
			this.label_afterRepalce_label = new System.Windows.Forms.Label();
			this.label_encoding = new System.Windows.Forms.Label();
			this.label_encoding_label = new System.Windows.Forms.Label();
			// Layout is held until every property is set, so that the controls are not laid out
			// repeatedly part-way through. ResumeLayout(false) at the end does not force an
			// immediate layout pass.
			this.SuspendLayout();

			// Each property is read from the resources under the key "control name.property". A
			// value-type cast, such as the bool and int ones below, throws if the entry is
			// missing, because a null object cannot be unboxed. The reference casts, such as Font
			// and Image, yield null instead.
			this.label_fileName.AccessibleDescription = rm.GetString("label_fileName.AccessibleDescription");
			this.label_fileName.AccessibleName = rm.GetString("label_fileName.AccessibleName");
			this.label_fileName.Anchor = ((System.Windows.Forms.AnchorStyles)(rm.GetObject("label_fileName.Anchor")));
			// When AutoSize is true the label sizes itself to its text, so the Size entry read
			// below may not be the size it ends up with.
			this.label_fileName.AutoSize = ((bool)(rm.GetObject("label_fileName.AutoSize")));
			// The background is forced to the system tooltip color in code rather than read from
			// resources. This keeps the labels matching the balloon under any theme.
			this.label_fileName.BackColor = System.Drawing.SystemColors.Info;
			// A docked control ignores its Location and claims its edge in the order the controls
			// are added further down.
			this.label_fileName.Dock = ((System.Windows.Forms.DockStyle)(rm.GetObject("label_fileName.Dock")));
			this.label_fileName.Enabled = ((bool)(rm.GetObject("label_fileName.Enabled")));
			this.label_fileName.Font = ((System.Drawing.Font)(rm.GetObject("label_fileName.Font")));
			// Image is a reference cast, so a null resource entry leaves the label without an
			// image.
			this.label_fileName.Image = ((System.Drawing.Image)(rm.GetObject("label_fileName.Image")));
			this.label_fileName.ImageAlign = ((System.Drawing.ContentAlignment)(rm.GetObject("label_fileName.ImageAlign")));
			// ImageIndex only has an effect together with an ImageList, and none is assigned in
			// this method.
			this.label_fileName.ImageIndex = ((int)(rm.GetObject("label_fileName.ImageIndex")));
			this.label_fileName.ImeMode = ((System.Windows.Forms.ImeMode)(rm.GetObject("label_fileName.ImeMode")));
			this.label_fileName.Location = ((System.Drawing.Point)(rm.GetObject("label_fileName.Location")));
			// The Name is set as a literal and matches the prefix of the resource keys used for
			// this control.
			this.label_fileName.Name = "label_fileName";
			// Reading RightToLeft per control lets a localized resource set flip the text
			// direction of each label.
			this.label_fileName.RightToLeft = ((System.Windows.Forms.RightToLeft)(rm.GetObject("label_fileName.RightToLeft")));
			this.label_fileName.Size = ((System.Drawing.Size)(rm.GetObject("label_fileName.Size")));
			this.label_fileName.TabIndex = ((int)(rm.GetObject("label_fileName.TabIndex")));
			// This resource text is only a placeholder; the GrepResult setter overwrites it with
			// the path.
			this.label_fileName.Text = rm.GetString("label_fileName.Text");
			this.label_fileName.TextAlign = ((System.Drawing.ContentAlignment)(rm.GetObject("label_fileName.TextAlign")));
			// Visible comes from resources, so a resource set can hide a control without code
			// changes.
			this.label_fileName.Visible = ((bool)(rm.GetObject("label_fileName.Visible")));

			// Static caption; every property except the fixed background color comes from
			// resources.
			this.label_line_label.AccessibleDescription = rm.GetString("label_line_label.AccessibleDescription");
			this.label_line_label.AccessibleName = rm.GetString("label_line_label.AccessibleName");
			this.label_line_label.Anchor = ((System.Windows.Forms.AnchorStyles)(rm.GetObject("label_line_label.Anchor")));
			this.label_line_label.AutoSize = ((bool)(rm.GetObject("label_line_label.AutoSize")));
			this.label_line_label.BackColor = System.Drawing.SystemColors.Info;
			this.label_line_label.Dock = ((System.Windows.Forms.DockStyle)(rm.GetObject("label_line_label.Dock")));
			this.label_line_label.Enabled = ((bool)(rm.GetObject("label_line_label.Enabled")));
			this.label_line_label.Font = ((System.Drawing.Font)(rm.GetObject("label_line_label.Font")));
			this.label_line_label.Image = ((System.Drawing.Image)(rm.GetObject("label_line_label.Image")));
			this.label_line_label.ImageAlign = ((System.Drawing.ContentAlignment)(rm.GetObject("label_line_label.ImageAlign")));
			this.label_line_label.ImageIndex = ((int)(rm.GetObject("label_line_label.ImageIndex")));
			this.label_line_label.ImeMode = ((System.Windows.Forms.ImeMode)(rm.GetObject("label_line_label.ImeMode")));
			this.label_line_label.Location = ((System.Drawing.Point)(rm.GetObject("label_line_label.Location")));
			this.label_line_label.Name = "label_line_label";
			this.label_line_label.RightToLeft = ((System.Windows.Forms.RightToLeft)(rm.GetObject("label_line_label.RightToLeft")));
			this.label_line_label.Size = ((System.Drawing.Size)(rm.GetObject("label_line_label.Size")));
			this.label_line_label.TabIndex = ((int)(rm.GetObject("label_line_label.TabIndex")));
			this.label_line_label.Text = rm.GetString("label_line_label.Text");
			this.label_line_label.TextAlign = ((System.Drawing.ContentAlignment)(rm.GetObject("label_line_label.TextAlign")));
			this.label_line_label.Visible = ((bool)(rm.GetObject("label_line_label.Visible")));

			// Its resource text is replaced by GrepResult.Name when a result is assigned.
			this.label_line.AccessibleDescription = rm.GetString("label_line.AccessibleDescription");
			this.label_line.AccessibleName = rm.GetString("label_line.AccessibleName");
			this.label_line.Anchor = ((System.Windows.Forms.AnchorStyles)(rm.GetObject("label_line.Anchor")));
			this.label_line.AutoSize = ((bool)(rm.GetObject("label_line.AutoSize")));
			this.label_line.BackColor = System.Drawing.SystemColors.Info;
			this.label_line.Dock = ((System.Windows.Forms.DockStyle)(rm.GetObject("label_line.Dock")));
			this.label_line.Enabled = ((bool)(rm.GetObject("label_line.Enabled")));
			this.label_line.Font = ((System.Drawing.Font)(rm.GetObject("label_line.Font")));
			this.label_line.Image = ((System.Drawing.Image)(rm.GetObject("label_line.Image")));
			this.label_line.ImageAlign = ((System.Drawing.ContentAlignment)(rm.GetObject("label_line.ImageAlign")));
			this.label_line.ImageIndex = ((int)(rm.GetObject("label_line.ImageIndex")));
			this.label_line.ImeMode = ((System.Windows.Forms.ImeMode)(rm.GetObject("label_line.ImeMode")));
			this.label_line.Location = ((System.Drawing.Point)(rm.GetObject("label_line.Location")));
			this.label_line.Name = "label_line";
			this.label_line.RightToLeft = ((System.Windows.Forms.RightToLeft)(rm.GetObject("label_line.RightToLeft")));
			this.label_line.Size = ((System.Drawing.Size)(rm.GetObject("label_line.Size")));
			this.label_line.TabIndex = ((int)(rm.GetObject("label_line.TabIndex")));
			this.label_line.Text = rm.GetString("label_line.Text");
			this.label_line.TextAlign = ((System.Drawing.ContentAlignment)(rm.GetObject("label_line.TextAlign")));
			this.label_line.Visible = ((bool)(rm.GetObject("label_line.Visible")));

			this.label_beforeReplace_label.AccessibleDescription = rm.GetString("label_beforeReplace_label.AccessibleDescription");
			this.label_beforeReplace_label.AccessibleName = rm.GetString("label_beforeReplace_label.AccessibleName");
			this.label_beforeReplace_label.Anchor = ((System.Windows.Forms.AnchorStyles)(rm.GetObject("label_beforeReplace_label.Anchor")));
			this.label_beforeReplace_label.AutoSize = ((bool)(rm.GetObject("label_beforeReplace_label.AutoSize")));
			this.label_beforeReplace_label.BackColor = System.Drawing.SystemColors.Info;
			this.label_beforeReplace_label.Dock = ((System.Windows.Forms.DockStyle)(rm.GetObject("label_beforeReplace_label.Dock")));
			this.label_beforeReplace_label.Enabled = ((bool)(rm.GetObject("label_beforeReplace_label.Enabled")));
			this.label_beforeReplace_label.Font = ((System.Drawing.Font)(rm.GetObject("label_beforeReplace_label.Font")));
			this.label_beforeReplace_label.Image = ((System.Drawing.Image)(rm.GetObject("label_beforeReplace_label.Image")));
			this.label_beforeReplace_label.ImageAlign = ((System.Drawing.ContentAlignment)(rm.GetObject("label_beforeReplace_label.ImageAlign")));
			this.label_beforeReplace_label.ImageIndex = ((int)(rm.GetObject("label_beforeReplace_label.ImageIndex")));
			this.label_beforeReplace_label.ImeMode = ((System.Windows.Forms.ImeMode)(rm.GetObject("label_beforeReplace_label.ImeMode")));
			this.label_beforeReplace_label.Location = ((System.Drawing.Point)(rm.GetObject("label_beforeReplace_label.Location")));
			this.label_beforeReplace_label.Name = "label_beforeReplace_label";
			this.label_beforeReplace_label.RightToLeft = ((System.Windows.Forms.RightToLeft)(rm.GetObject("label_beforeReplace_label.RightToLeft")));
			this.label_beforeReplace_label.Size = ((System.Drawing.Size)(rm.GetObject("label_beforeReplace_label.Size")));
			this.label_beforeReplace_label.TabIndex = ((int)(rm.GetObject("label_beforeReplace_label.TabIndex")));
			this.label_beforeReplace_label.Text = rm.GetString("label_beforeReplace_label.Text");
			this.label_beforeReplace_label.TextAlign = ((System.Drawing.ContentAlignment)(rm.GetObject("label_beforeReplace_label.TextAlign")));
			this.label_beforeReplace_label.Visible = ((bool)(rm.GetObject("label_beforeReplace_label.Visible")));

			// A RichTextBox has no Image, ImageAlign or TextAlign, so this block reads text-box
			// settings such as BulletIndent, MaxLength, ScrollBars and ZoomFactor instead.
			this.richTextBox_beforeReplace.AccessibleDescription = rm.GetString("richTextBox_beforeReplace.AccessibleDescription");
			this.richTextBox_beforeReplace.AccessibleName = rm.GetString("richTextBox_beforeReplace.AccessibleName");
			this.richTextBox_beforeReplace.Anchor = ((System.Windows.Forms.AnchorStyles)(rm.GetObject("richTextBox_beforeReplace.Anchor")));
			this.richTextBox_beforeReplace.AutoSize = ((bool)(rm.GetObject("richTextBox_beforeReplace.AutoSize")));
			this.richTextBox_beforeReplace.BackColor = System.Drawing.SystemColors.Info;
			// A null resource entry leaves the box without a background image.
			this.richTextBox_beforeReplace.BackgroundImage = ((System.Drawing.Image)(rm.GetObject("richTextBox_beforeReplace.BackgroundImage")));
			// Without a border the text boxes blend into the balloon, and ReadOnly keeps the shown
			// text from being edited.
			this.richTextBox_beforeReplace.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richTextBox_beforeReplace.BulletIndent = ((int)(rm.GetObject("richTextBox_beforeReplace.BulletIndent")));
			this.richTextBox_beforeReplace.Dock = ((System.Windows.Forms.DockStyle)(rm.GetObject("richTextBox_beforeReplace.Dock")));
			this.richTextBox_beforeReplace.Enabled = ((bool)(rm.GetObject("richTextBox_beforeReplace.Enabled")));
			this.richTextBox_beforeReplace.Font = ((System.Drawing.Font)(rm.GetObject("richTextBox_beforeReplace.Font")));
			this.richTextBox_beforeReplace.ImeMode = ((System.Windows.Forms.ImeMode)(rm.GetObject("richTextBox_beforeReplace.ImeMode")));
			this.richTextBox_beforeReplace.Location = ((System.Drawing.Point)(rm.GetObject("richTextBox_beforeReplace.Location")));
			this.richTextBox_beforeReplace.MaxLength = ((int)(rm.GetObject("richTextBox_beforeReplace.MaxLength")));
			// Multiline from resources decides whether the joined pieces can show on more than one
			// line.
			this.richTextBox_beforeReplace.Multiline = ((bool)(rm.GetObject("richTextBox_beforeReplace.Multiline")));
			this.richTextBox_beforeReplace.Name = "richTextBox_beforeReplace";
			this.richTextBox_beforeReplace.ReadOnly = true;
			this.richTextBox_beforeReplace.RightMargin = ((int)(rm.GetObject("richTextBox_beforeReplace.RightMargin")));
			this.richTextBox_beforeReplace.RightToLeft = ((System.Windows.Forms.RightToLeft)(rm.GetObject("richTextBox_beforeReplace.RightToLeft")));
			// ScrollBars from resources decide whether long context text can be scrolled inside
			// the box.
			this.richTextBox_beforeReplace.ScrollBars = ((System.Windows.Forms.RichTextBoxScrollBars)(rm.GetObject("richTextBox_beforeReplace.ScrollBars")));
			this.richTextBox_beforeReplace.Size = ((System.Drawing.Size)(rm.GetObject("richTextBox_beforeReplace.Size")));
			this.richTextBox_beforeReplace.TabIndex = ((int)(rm.GetObject("richTextBox_beforeReplace.TabIndex")));
			this.richTextBox_beforeReplace.Text = rm.GetString("richTextBox_beforeReplace.Text");
			this.richTextBox_beforeReplace.Visible = ((bool)(rm.GetObject("richTextBox_beforeReplace.Visible")));
			// WordWrap from resources decides whether long context lines wrap at the box width or
			// run past it.
			this.richTextBox_beforeReplace.WordWrap = ((bool)(rm.GetObject("richTextBox_beforeReplace.WordWrap")));
			// Unboxing needs the exact stored type, so this resource entry must hold a float; a
			// boxed double would throw InvalidCastException here.
			this.richTextBox_beforeReplace.ZoomFactor = ((float)(rm.GetObject("richTextBox_beforeReplace.ZoomFactor")));

			// Mirrors the before-replace box, including the same literal background, border and
			// ReadOnly overrides.
			this.richTextBox_afterReplace.AccessibleDescription = rm.GetString("richTextBox_afterReplace.AccessibleDescription");
			this.richTextBox_afterReplace.AccessibleName = rm.GetString("richTextBox_afterReplace.AccessibleName");
			this.richTextBox_afterReplace.Anchor = ((System.Windows.Forms.AnchorStyles)(rm.GetObject("richTextBox_afterReplace.Anchor")));
			this.richTextBox_afterReplace.AutoSize = ((bool)(rm.GetObject("richTextBox_afterReplace.AutoSize")));
			this.richTextBox_afterReplace.BackColor = System.Drawing.SystemColors.Info;
			this.richTextBox_afterReplace.BackgroundImage = ((System.Drawing.Image)(rm.GetObject("richTextBox_afterReplace.BackgroundImage")));
			this.richTextBox_afterReplace.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richTextBox_afterReplace.BulletIndent = ((int)(rm.GetObject("richTextBox_afterReplace.BulletIndent")));
			this.richTextBox_afterReplace.Dock = ((System.Windows.Forms.DockStyle)(rm.GetObject("richTextBox_afterReplace.Dock")));
			this.richTextBox_afterReplace.Enabled = ((bool)(rm.GetObject("richTextBox_afterReplace.Enabled")));
			this.richTextBox_afterReplace.Font = ((System.Drawing.Font)(rm.GetObject("richTextBox_afterReplace.Font")));
			this.richTextBox_afterReplace.ImeMode = ((System.Windows.Forms.ImeMode)(rm.GetObject("richTextBox_afterReplace.ImeMode")));
			this.richTextBox_afterReplace.Location = ((System.Drawing.Point)(rm.GetObject("richTextBox_afterReplace.Location")));
			this.richTextBox_afterReplace.MaxLength = ((int)(rm.GetObject("richTextBox_afterReplace.MaxLength")));
			this.richTextBox_afterReplace.Multiline = ((bool)(rm.GetObject("richTextBox_afterReplace.Multiline")));
			this.richTextBox_afterReplace.Name = "richTextBox_afterReplace";
			this.richTextBox_afterReplace.ReadOnly = true;
			this.richTextBox_afterReplace.RightMargin = ((int)(rm.GetObject("richTextBox_afterReplace.RightMargin")));
			this.richTextBox_afterReplace.RightToLeft = ((System.Windows.Forms.RightToLeft)(rm.GetObject("richTextBox_afterReplace.RightToLeft")));
			this.richTextBox_afterReplace.ScrollBars = ((System.Windows.Forms.RichTextBoxScrollBars)(rm.GetObject("richTextBox_afterReplace.ScrollBars")));
			this.richTextBox_afterReplace.Size = ((System.Drawing.Size)(rm.GetObject("richTextBox_afterReplace.Size")));
			this.richTextBox_afterReplace.TabIndex = ((int)(rm.GetObject("richTextBox_afterReplace.TabIndex")));
			this.richTextBox_afterReplace.Text = rm.GetString("richTextBox_afterReplace.Text");
			this.richTextBox_afterReplace.Visible = ((bool)(rm.GetObject("richTextBox_afterReplace.Visible")));
			this.richTextBox_afterReplace.WordWrap = ((bool)(rm.GetObject("richTextBox_afterReplace.WordWrap")));
			this.richTextBox_afterReplace.ZoomFactor = ((float)(rm.GetObject("richTextBox_afterReplace.ZoomFactor")));

			// Static caption for the after-replace box, built the same way as the other captions.
			this.label_afterRepalce_label.AccessibleDescription = rm.GetString("label_afterRepalce_label.AccessibleDescription");
			this.label_afterRepalce_label.AccessibleName = rm.GetString("label_afterRepalce_label.AccessibleName");
			this.label_afterRepalce_label.Anchor = ((System.Windows.Forms.AnchorStyles)(rm.GetObject("label_afterRepalce_label.Anchor")));
			this.label_afterRepalce_label.AutoSize = ((bool)(rm.GetObject("label_afterRepalce_label.AutoSize")));
			this.label_afterRepalce_label.BackColor = System.Drawing.SystemColors.Info;
			this.label_afterRepalce_label.Dock = ((System.Windows.Forms.DockStyle)(rm.GetObject("label_afterRepalce_label.Dock")));
			this.label_afterRepalce_label.Enabled = ((bool)(rm.GetObject("label_afterRepalce_label.Enabled")));
			this.label_afterRepalce_label.Font = ((System.Drawing.Font)(rm.GetObject("label_afterRepalce_label.Font")));
			this.label_afterRepalce_label.Image = ((System.Drawing.Image)(rm.GetObject("label_afterRepalce_label.Image")));
			this.label_afterRepalce_label.ImageAlign = ((System.Drawing.ContentAlignment)(rm.GetObject("label_afterRepalce_label.ImageAlign")));
			this.label_afterRepalce_label.ImageIndex = ((int)(rm.GetObject("label_afterRepalce_label.ImageIndex")));
			this.label_afterRepalce_label.ImeMode = ((System.Windows.Forms.ImeMode)(rm.GetObject("label_afterRepalce_label.ImeMode")));
			this.label_afterRepalce_label.Location = ((System.Drawing.Point)(rm.GetObject("label_afterRepalce_label.Location")));
			this.label_afterRepalce_label.Name = "label_afterRepalce_label";
			this.label_afterRepalce_label.RightToLeft = ((System.Windows.Forms.RightToLeft)(rm.GetObject("label_afterRepalce_label.RightToLeft")));
			this.label_afterRepalce_label.Size = ((System.Drawing.Size)(rm.GetObject("label_afterRepalce_label.Size")));
			this.label_afterRepalce_label.TabIndex = ((int)(rm.GetObject("label_afterRepalce_label.TabIndex")));
			this.label_afterRepalce_label.Text = rm.GetString("label_afterRepalce_label.Text");
			this.label_afterRepalce_label.TextAlign = ((System.Drawing.ContentAlignment)(rm.GetObject("label_afterRepalce_label.TextAlign")));
			this.label_afterRepalce_label.Visible = ((bool)(rm.GetObject("label_afterRepalce_label.Visible")));

			// Its resource text is replaced in the GrepResult setter by an encoding name or
			// "(N/A)".
			this.label_encoding.AccessibleDescription = rm.GetString("label_encoding.AccessibleDescription");
			this.label_encoding.AccessibleName = rm.GetString("label_encoding.AccessibleName");
			this.label_encoding.Anchor = ((System.Windows.Forms.AnchorStyles)(rm.GetObject("label_encoding.Anchor")));
			this.label_encoding.AutoSize = ((bool)(rm.GetObject("label_encoding.AutoSize")));
			this.label_encoding.BackColor = System.Drawing.SystemColors.Info;
			this.label_encoding.Dock = ((System.Windows.Forms.DockStyle)(rm.GetObject("label_encoding.Dock")));
			this.label_encoding.Enabled = ((bool)(rm.GetObject("label_encoding.Enabled")));
			this.label_encoding.Font = ((System.Drawing.Font)(rm.GetObject("label_encoding.Font")));
			this.label_encoding.Image = ((System.Drawing.Image)(rm.GetObject("label_encoding.Image")));
			this.label_encoding.ImageAlign = ((System.Drawing.ContentAlignment)(rm.GetObject("label_encoding.ImageAlign")));
			this.label_encoding.ImageIndex = ((int)(rm.GetObject("label_encoding.ImageIndex")));
			this.label_encoding.ImeMode = ((System.Windows.Forms.ImeMode)(rm.GetObject("label_encoding.ImeMode")));
			this.label_encoding.Location = ((System.Drawing.Point)(rm.GetObject("label_encoding.Location")));
			this.label_encoding.Name = "label_encoding";
			this.label_encoding.RightToLeft = ((System.Windows.Forms.RightToLeft)(rm.GetObject("label_encoding.RightToLeft")));
			this.label_encoding.Size = ((System.Drawing.Size)(rm.GetObject("label_encoding.Size")));
			this.label_encoding.TabIndex = ((int)(rm.GetObject("label_encoding.TabIndex")));
			this.label_encoding.Text = rm.GetString("label_encoding.Text");
			this.label_encoding.TextAlign = ((System.Drawing.ContentAlignment)(rm.GetObject("label_encoding.TextAlign")));
			this.label_encoding.Visible = ((bool)(rm.GetObject("label_encoding.Visible")));
			// Caption beside label_encoding, with no blank line before it but built the same way
			// as the others.
			this.label_encoding_label.AccessibleDescription = rm.GetString("label_encoding_label.AccessibleDescription");
			this.label_encoding_label.AccessibleName = rm.GetString("label_encoding_label.AccessibleName");
			this.label_encoding_label.Anchor = ((System.Windows.Forms.AnchorStyles)(rm.GetObject("label_encoding_label.Anchor")));
			this.label_encoding_label.AutoSize = ((bool)(rm.GetObject("label_encoding_label.AutoSize")));
			this.label_encoding_label.BackColor = System.Drawing.SystemColors.Info;
			this.label_encoding_label.Dock = ((System.Windows.Forms.DockStyle)(rm.GetObject("label_encoding_label.Dock")));
			this.label_encoding_label.Enabled = ((bool)(rm.GetObject("label_encoding_label.Enabled")));
			this.label_encoding_label.Font = ((System.Drawing.Font)(rm.GetObject("label_encoding_label.Font")));
			this.label_encoding_label.Image = ((System.Drawing.Image)(rm.GetObject("label_encoding_label.Image")));
			this.label_encoding_label.ImageAlign = ((System.Drawing.ContentAlignment)(rm.GetObject("label_encoding_label.ImageAlign")));
			this.label_encoding_label.ImageIndex = ((int)(rm.GetObject("label_encoding_label.ImageIndex")));
			this.label_encoding_label.ImeMode = ((System.Windows.Forms.ImeMode)(rm.GetObject("label_encoding_label.ImeMode")));
			this.label_encoding_label.Location = ((System.Drawing.Point)(rm.GetObject("label_encoding_label.Location")));
			this.label_encoding_label.Name = "label_encoding_label";
			this.label_encoding_label.RightToLeft = ((System.Windows.Forms.RightToLeft)(rm.GetObject("label_encoding_label.RightToLeft")));
			this.label_encoding_label.Size = ((System.Drawing.Size)(rm.GetObject("label_encoding_label.Size")));
			this.label_encoding_label.TabIndex = ((int)(rm.GetObject("label_encoding_label.TabIndex")));
			this.label_encoding_label.Text = rm.GetString("label_encoding_label.Text");
			this.label_encoding_label.TextAlign = ((System.Drawing.ContentAlignment)(rm.GetObject("label_encoding_label.TextAlign")));
			this.label_encoding_label.Visible = ((bool)(rm.GetObject("label_encoding_label.Visible")));


			// Settings of the window itself use keys with the "$this." prefix in place of a
			// control name.
			this.AccessibleDescription = rm.GetString("$this.AccessibleDescription");
			this.AccessibleName = rm.GetString("$this.AccessibleName");
			// AutoScaleBaseSize is the font size the resource layout was designed for; automatic
			// scaling compares it with the current font.
			this.AutoScaleBaseSize = ((System.Drawing.Size)(rm.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(rm.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(rm.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(rm.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(rm.GetObject("$this.BackgroundImage")));
			// ClientSize sizes the area inside the window frame, and the outer size follows from
			// it.
			this.ClientSize = ((System.Drawing.Size)(rm.GetObject("$this.ClientSize")));
			// The balloon closes when it loses activation. Key presses, clicks and mouse moves do
			// not close it. Leaving the window is handled in OnMouseLeave instead.
			this.CloseOnDeactivate = true;
			this.CloseOnKeyPress = false;
			this.CloseOnMouseClick = false;
            this.CloseOnMouseMove = false;
			// The order controls are added sets their z-order. Where any of them is docked, it
			// also sets which one claims its edge first. Keep this order if layout values in the
			// resources depend on it.
			this.Controls.Add(this.label_encoding);
			this.Controls.Add(this.label_encoding_label);
			this.Controls.Add(this.richTextBox_afterReplace);
			this.Controls.Add(this.label_afterRepalce_label);
			this.Controls.Add(this.richTextBox_beforeReplace);
			this.Controls.Add(this.label_beforeReplace_label);
			this.Controls.Add(this.label_line);
			this.Controls.Add(this.label_line_label);
			this.Controls.Add(this.label_fileName);
			// The window's own settings are applied after the children are added. Controls whose
			// Font was assigned a value above keep that font instead of inheriting this one.
			this.Enabled = ((bool)(rm.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(rm.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(rm.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(rm.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(rm.GetObject("$this.Location")));
			// Maximum and minimum sizes from resources bound any resizing of the balloon.
			this.MaximumSize = ((System.Drawing.Size)(rm.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(rm.GetObject("$this.MinimumSize")));
			// Literal name, matching the type name used for the ResourceManager.
			this.Name = "GrepResultBalloon";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(rm.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(rm.GetObject("$this.StartPosition")));
			this.Text = rm.GetString("$this.Text");
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public GrepResultBalloon ()
		{
			// The controls must exist before GrepResult is set, because its setter writes to them
			// directly.
			InitializeComponent();
		}

		/// <summary>
		/// リリース
		/// </summary>
		/// <param name="disposing">任意の解放が実行される場合にtrue、ファイナライザによって実行された
		/// 解放が行われる場合はfalse</param>
		protected override void Dispose(bool disposing)
		{
			// components is only created by designer code, so it may be null here. Child controls
			// are disposed through the base call with the form.
			if (disposing && (components != null))
			{
				// Runs only on the explicit dispose path, because the finalizer path must not
				// touch other managed objects.
				components.Dispose();
			}
			// The base call runs on both paths, so the base window releases its own resources
			// whether or not disposing is true.
			base.Dispose(disposing);
		}

		/// <summary>
		/// 対象となる GreppedData。
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public GreppedData GrepResult
		{
			// Returns the last assigned result, or null before any assignment; all display work
			// happens in the setter.
			get
			{
				return grepResult;
			}
			// The setter stores the value, then fills the path, name and encoding labels and
			// builds both boxes. The encoding comes from the result when it is a GreppedFile, from
			// its Parent when it is a GreppedText inside a GreppedFile, and is null in every other
			// case. The GreppedFile test comes first, so a result that passes it never reaches the
			// GreppedText branch.
			set
			{
				// The value must not be null, since every line below dereferences it. For anything
				// that is not a GreppedPath, Parent must also be non-null, because the file name
				// is read from it.
				grepResult = value;

				// ファイル名の表示
				label_fileName.Text = grepResult is GreppedPath
										? ((GreppedPath) grepResult).RelativePathBeforeReplace
										: grepResult.Parent.RelativePathBeforeReplace;

				// 行番号の表示
				label_line.Text = grepResult.Name;

				// エンコーディング
				Encoding encoding = grepResult is GreppedFile
										? ((GreppedFile) grepResult).Encoding
										: grepResult is GreppedText
											? grepResult.Parent is GreppedFile
												? ((GreppedFile) grepResult.Parent).Encoding
												: null
											: null;
				// "(N/A)" covers a path entry and a text whose parent is not a GreppedFile. Both
				// leave encoding null.
				label_encoding.Text = encoding != null ? encoding.EncodingName : "(N/A)";

				// 表示色を変えて、検索ワードが判別できるように表示する
				foreach (string text in grepResult is GreppedPath
											? new string[] { grepResult.BeforeReplace }
											: new string[] { grepResult.BehindText, grepResult.BeforeReplace, grepResult.AheadText })
				{
					// Appends the pieces in array order. With behind "ab", match "xyz" and ahead
					// "c", the box ends up holding "abxyzc", six characters.
					richTextBox_beforeReplace.Text += text;
				}

				// Mono keeps a selection's colour only in a box that has its window already.
				_ = richTextBox_beforeReplace.Handle;
				// Reading Handle forces each box to create its window now if it has none, before
				// the Select and SelectionColor calls below run.
				_ = richTextBox_afterReplace.Handle;

				// This is a running character offset into the box text. For example, with behind
				// "ab", match "xyz" and ahead "c", the loop selects (0,2), then (2,3), then (5,1).
				int selectionStart = 0;
				// The loop runs once for a GreppedPath and three times otherwise, the same count
				// as the pieces appended above.
				for (int i = 0; i < (grepResult is GreppedPath
										? 1 : 3); i++)
				{
					// This choice of piece must match, index for index, the array the foreach
					// above appended. The coloring loop rebuilds the order instead of reusing that
					// array.
					string text = grepResult is GreppedPath
										? grepResult.BeforeReplace
										: i==0? grepResult.BehindText
											: i==1? grepResult.BeforeReplace
												:grepResult.AheadText;

					// These offsets are only right while the box text is exactly the pieces
					// appended above, in the same order. Reordering either loop without the other
					// colors the wrong characters.
					richTextBox_beforeReplace.Select(selectionStart, text.Length);
					// Index 1 is the matched segment and turns red; indices 0 and 2 are the
					// context and keep the tooltip text color. A GreppedPath runs only index 0, so
					// its whole path is drawn in the normal text color, with no red part.
					richTextBox_beforeReplace.SelectionColor = i%2 == 0 ? SystemColors.InfoText : Color.Red;
					// Advancing by the piece length makes the next piece start right after this
					// one. An empty piece therefore selects nothing and leaves the offset
					// unchanged.
					selectionStart += text.Length;
				}

				// This builds the same three-piece layout as above, but with the replaced text in
				// the middle.
				foreach ( string text in grepResult is GreppedPath
											? new string[]{grepResult.AfterReplace }
											: new string[]{grepResult.BehindText, grepResult.AfterReplace, grepResult.AheadText }
						)
				{
					// With the earlier example and an AfterReplace of "Q", this box ends up
					// holding "abQc", four characters.
					richTextBox_afterReplace.Text += text;
				}

				// The offset is reset because the after-replace box is numbered from its own
				// start.
				selectionStart = 0;
				for (int i = 0; i < (grepResult is GreppedPath
										? 1 : 3); i++)
				{
					// Picks the piece for index i in the same order as the array appended above,
					// with AfterReplace in the middle.
					string text = grepResult is GreppedPath
										? grepResult.AfterReplace
										: i == 0 ? grepResult.BehindText
											: i == 1 ? grepResult.AfterReplace
												: grepResult.AheadText;

					// Same offset scheme as the before-replace box. The middle piece here is
					// AfterReplace, so the red span can differ in length from the one above.
					richTextBox_afterReplace.Select(selectionStart, text.Length);
					// Index 1 is the replacement and turns red; indices 0 and 2 keep the tooltip
					// text color.
					richTextBox_afterReplace.SelectionColor = i % 2 == 0 ? SystemColors.InfoText : Color.Red;
					// For the "abQc" example the selections are (0,2), (2,1) and (3,1), so the red
					// span here is one character long against three in the other box.
					selectionStart += text.Length;
				}

				// Collapsing both selections to the start means no text shows as selected after
				// the coloring. It also leaves the caret at the top of each box.
				richTextBox_beforeReplace.Select(0, 0);
				// Both collapses run after both coloring loops, so neither box is left with its
				// last piece selected.
				richTextBox_afterReplace.Select(0, 0);
			}
		}

		/// <summary>
		/// バルーンウィンドウが閉じるタイミング
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseLeave (EventArgs e)
		{
			// The base handler runs first so that any MouseLeave subscribers are notified before
			// the window may close.
			base.OnMouseLeave(e);

			// マウスがバルーンの外に出た場合バルーンを閉じる
			if (!ClientRectangle.Contains(PointToClient(MousePosition)))
			{
				// The point test converts the screen pointer position to client coordinates. A
				// MouseLeave raised while the pointer is still inside the client rectangle, for
				// example when it moves onto one of the child controls, leaves the balloon open.
				// Only a pointer outside that rectangle closes the window.
				Close();
			}
		}
	}
}
