/*
 * A user control that shows grep results in a checkbox list view with three columns under a
 * headline label, plus a link label that opens a web address. The constructor runs
 * InitializeComponent, which builds the child controls and reads their layout and text from
 * resources. Callers reach the inner list view through the ListView property.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CybeRix.Greplace.MainFormPanels
{
	public class GrepResultListPanel : UserControl
	{
		private System.Windows.Forms.LinkLabelEx linkLabel_copyright;
		private System.Windows.Forms.Panel panel_listView_grepResult_border;
		/// <summary>
		/// Lives inside panel_listView_grepResult_border rather than directly in this control, so
		/// its docking and sizing are relative to that panel.
		/// </summary>
		private GrepResultListView listView_grepResult;
		private System.Windows.Forms.ColumnHeader listView_grepResult_columnHeader_fileLine;
		private System.Windows.Forms.ColumnHeader listView_grepResult_columnHeader_beforeReplace;
		private System.Windows.Forms.ColumnHeader listView_grepResult_columnHeader_afterReplace;
		private System.Windows.Forms.Label label_headline_grepResult;
		private System.Windows.Forms.ToolTip toolTip;
		/// <summary>
		/// Passed to the ToolTip constructor, so disposing it also frees the ToolTip.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Most layout and text values are read from this type's resources, so they can differ per
		/// culture.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(GrepResultListPanel));
			this.linkLabel_copyright = new System.Windows.Forms.LinkLabelEx();
			this.panel_listView_grepResult_border = new System.Windows.Forms.Panel();
			this.listView_grepResult = new GrepResultListView();
			this.listView_grepResult_columnHeader_fileLine = new System.Windows.Forms.ColumnHeader();
			this.listView_grepResult_columnHeader_beforeReplace = new System.Windows.Forms.ColumnHeader();
			this.listView_grepResult_columnHeader_afterReplace = new System.Windows.Forms.ColumnHeader();
			this.label_headline_grepResult = new System.Windows.Forms.Label();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.panel_listView_grepResult_border.SuspendLayout();
			this.SuspendLayout();
			// 
			// linkLabel_copyright
			// 
			this.linkLabel_copyright.AccessibleDescription = resources.GetString("linkLabel_copyright.AccessibleDescription");
			this.linkLabel_copyright.AccessibleName = resources.GetString("linkLabel_copyright.AccessibleName");
			this.linkLabel_copyright.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("linkLabel_copyright.Anchor")));
			this.linkLabel_copyright.AutoSize = ((bool)(resources.GetObject("linkLabel_copyright.AutoSize")));
			this.linkLabel_copyright.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("linkLabel_copyright.Dock")));
			this.linkLabel_copyright.Enabled = ((bool)(resources.GetObject("linkLabel_copyright.Enabled")));
			this.linkLabel_copyright.Font = ((System.Drawing.Font)(resources.GetObject("linkLabel_copyright.Font")));
			this.linkLabel_copyright.Image = ((System.Drawing.Image)(resources.GetObject("linkLabel_copyright.Image")));
			this.linkLabel_copyright.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkLabel_copyright.ImageAlign")));
			this.linkLabel_copyright.ImageIndex = ((int)(resources.GetObject("linkLabel_copyright.ImageIndex")));
			this.linkLabel_copyright.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("linkLabel_copyright.ImeMode")));
			this.linkLabel_copyright.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("linkLabel_copyright.LinkArea")));
			this.linkLabel_copyright.Location = ((System.Drawing.Point)(resources.GetObject("linkLabel_copyright.Location")));
			this.linkLabel_copyright.Name = "linkLabel_copyright";
			this.linkLabel_copyright.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("linkLabel_copyright.RightToLeft")));
			this.linkLabel_copyright.Size = ((System.Drawing.Size)(resources.GetObject("linkLabel_copyright.Size")));
			this.linkLabel_copyright.TabIndex = ((int)(resources.GetObject("linkLabel_copyright.TabIndex")));
			this.linkLabel_copyright.TabStop = true;
			this.linkLabel_copyright.Text = resources.GetString("linkLabel_copyright.Text");
			this.linkLabel_copyright.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkLabel_copyright.TextAlign")));
			this.toolTip.SetToolTip(this.linkLabel_copyright, resources.GetString("linkLabel_copyright.ToolTip"));
			this.linkLabel_copyright.Url = "http://www.vendor.example/";
			this.linkLabel_copyright.Visible = ((bool)(resources.GetObject("linkLabel_copyright.Visible")));
			this.linkLabel_copyright.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_copyright_LinkClicked);
			// 
			// panel_listView_grepResult_border
			// 
			this.panel_listView_grepResult_border.AccessibleDescription = resources.GetString("panel_listView_grepResult_border.AccessibleDescription");
			this.panel_listView_grepResult_border.AccessibleName = resources.GetString("panel_listView_grepResult_border.AccessibleName");
			this.panel_listView_grepResult_border.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel_listView_grepResult_border.Anchor")));
			this.panel_listView_grepResult_border.AutoScroll = ((bool)(resources.GetObject("panel_listView_grepResult_border.AutoScroll")));
			this.panel_listView_grepResult_border.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel_listView_grepResult_border.AutoScrollMargin")));
			this.panel_listView_grepResult_border.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel_listView_grepResult_border.AutoScrollMinSize")));
			this.panel_listView_grepResult_border.BackColor = System.Drawing.SystemColors.Control;
			this.panel_listView_grepResult_border.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel_listView_grepResult_border.BackgroundImage")));
			this.panel_listView_grepResult_border.Controls.Add(this.listView_grepResult);
			this.panel_listView_grepResult_border.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel_listView_grepResult_border.Dock")));
			this.panel_listView_grepResult_border.Enabled = ((bool)(resources.GetObject("panel_listView_grepResult_border.Enabled")));
			this.panel_listView_grepResult_border.Font = ((System.Drawing.Font)(resources.GetObject("panel_listView_grepResult_border.Font")));
			this.panel_listView_grepResult_border.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel_listView_grepResult_border.ImeMode")));
			this.panel_listView_grepResult_border.Location = ((System.Drawing.Point)(resources.GetObject("panel_listView_grepResult_border.Location")));
			this.panel_listView_grepResult_border.Name = "panel_listView_grepResult_border";
			this.panel_listView_grepResult_border.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel_listView_grepResult_border.RightToLeft")));
			this.panel_listView_grepResult_border.Size = ((System.Drawing.Size)(resources.GetObject("panel_listView_grepResult_border.Size")));
			this.panel_listView_grepResult_border.TabIndex = ((int)(resources.GetObject("panel_listView_grepResult_border.TabIndex")));
			this.panel_listView_grepResult_border.Text = resources.GetString("panel_listView_grepResult_border.Text");
			this.toolTip.SetToolTip(this.panel_listView_grepResult_border, resources.GetString("panel_listView_grepResult_border.ToolTip"));
			this.panel_listView_grepResult_border.Visible = ((bool)(resources.GetObject("panel_listView_grepResult_border.Visible")));
			// 
			// listView_grepResult
			// 
			this.listView_grepResult.AccessibleDescription = resources.GetString("listView_grepResult.AccessibleDescription");
			this.listView_grepResult.AccessibleName = resources.GetString("listView_grepResult.AccessibleName");
			this.listView_grepResult.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("listView_grepResult.Alignment")));
			this.listView_grepResult.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("listView_grepResult.Anchor")));
			this.listView_grepResult.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("listView_grepResult.BackgroundImage")));
			this.listView_grepResult.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listView_grepResult.CheckBoxes = true;
			this.listView_grepResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								   this.listView_grepResult_columnHeader_fileLine,
																								   this.listView_grepResult_columnHeader_beforeReplace,
																								   this.listView_grepResult_columnHeader_afterReplace});
			this.listView_grepResult.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("listView_grepResult.Dock")));
			this.listView_grepResult.Enabled = ((bool)(resources.GetObject("listView_grepResult.Enabled")));
			this.listView_grepResult.FlatHeader = true;
			this.listView_grepResult.Font = ((System.Drawing.Font)(resources.GetObject("listView_grepResult.Font")));
			this.listView_grepResult.FullRowSelect = true;
			this.listView_grepResult.GridLines = true;
			this.listView_grepResult.HideSelection = false;
			this.listView_grepResult.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("listView_grepResult.ImeMode")));
			this.listView_grepResult.LabelWrap = ((bool)(resources.GetObject("listView_grepResult.LabelWrap")));
			this.listView_grepResult.Location = ((System.Drawing.Point)(resources.GetObject("listView_grepResult.Location")));
			this.listView_grepResult.Name = "listView_grepResult";
			this.listView_grepResult.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("listView_grepResult.RightToLeft")));
			this.listView_grepResult.ShowAheadText = true;
			this.listView_grepResult.ShowBehindText = true;
			this.listView_grepResult.ShowToolTip = false;
			this.listView_grepResult.Size = ((System.Drawing.Size)(resources.GetObject("listView_grepResult.Size")));
			this.listView_grepResult.TabIndex = ((int)(resources.GetObject("listView_grepResult.TabIndex")));
			this.listView_grepResult.Text = resources.GetString("listView_grepResult.Text");
			this.toolTip.SetToolTip(this.listView_grepResult, resources.GetString("listView_grepResult.ToolTip"));
			this.listView_grepResult.View = System.Windows.Forms.View.Details;
			this.listView_grepResult.Visible = ((bool)(resources.GetObject("listView_grepResult.Visible")));
			// 
			// listView_grepResult_columnHeader_fileLine
			// 
			this.listView_grepResult_columnHeader_fileLine.Text = resources.GetString("listView_grepResult_columnHeader_fileLine.Text");
			this.listView_grepResult_columnHeader_fileLine.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("listView_grepResult_columnHeader_fileLine.TextAlign")));
			this.listView_grepResult_columnHeader_fileLine.Width = ((int)(resources.GetObject("listView_grepResult_columnHeader_fileLine.Width")));
			// 
			// listView_grepResult_columnHeader_beforeReplace
			// 
			this.listView_grepResult_columnHeader_beforeReplace.Text = resources.GetString("listView_grepResult_columnHeader_beforeReplace.Text");
			this.listView_grepResult_columnHeader_beforeReplace.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("listView_grepResult_columnHeader_beforeReplace.TextAlign")));
			this.listView_grepResult_columnHeader_beforeReplace.Width = ((int)(resources.GetObject("listView_grepResult_columnHeader_beforeReplace.Width")));
			// 
			// listView_grepResult_columnHeader_afterReplace
			// 
			this.listView_grepResult_columnHeader_afterReplace.Text = resources.GetString("listView_grepResult_columnHeader_afterReplace.Text");
			this.listView_grepResult_columnHeader_afterReplace.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("listView_grepResult_columnHeader_afterReplace.TextAlign")));
			this.listView_grepResult_columnHeader_afterReplace.Width = ((int)(resources.GetObject("listView_grepResult_columnHeader_afterReplace.Width")));
			// 
			// label_headline_grepResult
			// 
			this.label_headline_grepResult.AccessibleDescription = resources.GetString("label_headline_grepResult.AccessibleDescription");
			this.label_headline_grepResult.AccessibleName = resources.GetString("label_headline_grepResult.AccessibleName");
			this.label_headline_grepResult.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label_headline_grepResult.Anchor")));
			this.label_headline_grepResult.AutoSize = ((bool)(resources.GetObject("label_headline_grepResult.AutoSize")));
			this.label_headline_grepResult.BackColor = System.Drawing.Color.Navy;
			this.label_headline_grepResult.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label_headline_grepResult.Dock")));
			this.label_headline_grepResult.Enabled = ((bool)(resources.GetObject("label_headline_grepResult.Enabled")));
			this.label_headline_grepResult.Font = ((System.Drawing.Font)(resources.GetObject("label_headline_grepResult.Font")));
			this.label_headline_grepResult.ForeColor = System.Drawing.Color.White;
			this.label_headline_grepResult.Image = ((System.Drawing.Image)(resources.GetObject("label_headline_grepResult.Image")));
			this.label_headline_grepResult.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_headline_grepResult.ImageAlign")));
			this.label_headline_grepResult.ImageIndex = ((int)(resources.GetObject("label_headline_grepResult.ImageIndex")));
			this.label_headline_grepResult.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label_headline_grepResult.ImeMode")));
			this.label_headline_grepResult.Location = ((System.Drawing.Point)(resources.GetObject("label_headline_grepResult.Location")));
			this.label_headline_grepResult.Name = "label_headline_grepResult";
			this.label_headline_grepResult.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label_headline_grepResult.RightToLeft")));
			this.label_headline_grepResult.Size = ((System.Drawing.Size)(resources.GetObject("label_headline_grepResult.Size")));
			this.label_headline_grepResult.TabIndex = ((int)(resources.GetObject("label_headline_grepResult.TabIndex")));
			this.label_headline_grepResult.Text = resources.GetString("label_headline_grepResult.Text");
			this.label_headline_grepResult.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_headline_grepResult.TextAlign")));
			this.toolTip.SetToolTip(this.label_headline_grepResult, resources.GetString("label_headline_grepResult.ToolTip"));
			this.label_headline_grepResult.Visible = ((bool)(resources.GetObject("label_headline_grepResult.Visible")));
			// 
			// GrepResultListPanel
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.linkLabel_copyright);
			this.Controls.Add(this.panel_listView_grepResult_border);
			this.Controls.Add(this.label_headline_grepResult);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "GrepResultListPanel";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.panel_listView_grepResult_border.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		public GrepResultListPanel()
		{
			// この呼び出しは Windows.Forms データ担当デザイナで必要です。
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			// components owns the ToolTip, so it is freed only on an explicit dispose, not when
			// called from a finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Opens the same address as the Url set in InitializeComponent; keep the two in step if
		/// either changes.
		/// </summary>
		private void linkLabel_copyright_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Quoting the address makes it reach xdg-open as one argument; Process.Start does not
			// wait for the launched program to exit.
			System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("xdg-open", "\"http://www.vendor.example/\""));
		}

		/// <summary>
		/// Hidden from the designer's property grid; it returns the same list view instance on
		/// every call.
		/// </summary>
		[Browsable(false)]
		public GrepResultListView ListView
		{
			get { return this.listView_grepResult; }
		}
	}
}
