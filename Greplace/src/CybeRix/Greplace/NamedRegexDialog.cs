/*
 * Shows a modal list of named regular expressions that the user can add to, edit and remove from.
 * The caller sets RegularExpressions, whose values go into an ArrayList, and the Load handler
 * builds one list view row per entry. Each add, edit or remove changes that list and the matching
 * row together. Adding and editing open an EditNamedRegexDialog and pass IsReplaceText on to it.
 * After the dialog closes, the caller reads RegularExpressions back as a new array.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;


namespace CybeRix.Greplace {
	public class NamedRegexDialog : Form {
		private Label label;
		private Panel panel_regexList_border;
		private ListViewEx listView_regexList;
		private ColumnHeader listView_regexList_columnHeader_name;
		private ColumnHeader listView_regexList_columnHeader_regex;
		private Button button_add;
		private Button button_edit;
		private ContextMenu contextMenu_regexList;
		private MenuItem contextMenu_regexList_edit;
		private MenuItem contextMenu_regexList_remove;
		private Button button_remove;
		private Button button_ok;
		private Button button_cancel;
		private ToolTip toolTip;
		private IContainer components;
		
		/// <summary>
		/// Backing list with one entry per list view row, in row order. It is null until
		/// RegularExpressions is set.
		/// </summary>
		private ArrayList namedRegex;
		
		/// <summary>
		/// Most property values come from the form's resources. The OK and Cancel buttons close the
		/// form through their DialogResult values, and Escape triggers Cancel.
		/// </summary>
		private void InitializeComponent() {
			this.components = new Container();
			ResourceManager resources = new ResourceManager(typeof(NamedRegexDialog));
			this.button_ok = new Button();
			this.label = new Label();
			this.listView_regexList_columnHeader_name = new ColumnHeader();
			this.listView_regexList_columnHeader_regex = new ColumnHeader();
			this.panel_regexList_border = new Panel();
			this.listView_regexList = new ListViewEx();
			this.contextMenu_regexList = new ContextMenu();
			this.contextMenu_regexList_edit = new MenuItem();
			this.contextMenu_regexList_remove = new MenuItem();
			this.button_add = new Button();
			this.button_edit = new Button();
			this.button_remove = new Button();
			this.button_cancel = new Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.panel_regexList_border.SuspendLayout();
			this.SuspendLayout();
			// 
			// button_ok
			// 
			this.button_ok.AccessibleDescription = resources.GetString("button_ok.AccessibleDescription");
			this.button_ok.AccessibleName = resources.GetString("button_ok.AccessibleName");
			this.button_ok.Anchor = ((AnchorStyles) (resources.GetObject("button_ok.Anchor")));
			this.button_ok.BackgroundImage = ((Image) (resources.GetObject("button_ok.BackgroundImage")));
			this.button_ok.DialogResult = DialogResult.OK;
			this.button_ok.Dock = ((DockStyle) (resources.GetObject("button_ok.Dock")));
			this.button_ok.Enabled = ((bool) (resources.GetObject("button_ok.Enabled")));
			this.button_ok.FlatStyle = ((FlatStyle) (resources.GetObject("button_ok.FlatStyle")));
			this.button_ok.Font = ((Font) (resources.GetObject("button_ok.Font")));
			this.button_ok.Image = ((Image) (resources.GetObject("button_ok.Image")));
			this.button_ok.ImageAlign = ((ContentAlignment) (resources.GetObject("button_ok.ImageAlign")));
			this.button_ok.ImageIndex = ((int) (resources.GetObject("button_ok.ImageIndex")));
			this.button_ok.ImeMode = ((ImeMode) (resources.GetObject("button_ok.ImeMode")));
			this.button_ok.Location = ((Point) (resources.GetObject("button_ok.Location")));
			this.button_ok.Name = "button_ok";
			this.button_ok.RightToLeft = ((RightToLeft) (resources.GetObject("button_ok.RightToLeft")));
			this.button_ok.Size = ((Size) (resources.GetObject("button_ok.Size")));
			this.button_ok.TabIndex = ((int) (resources.GetObject("button_ok.TabIndex")));
			this.button_ok.Text = resources.GetString("button_ok.Text");
			this.button_ok.TextAlign = ((ContentAlignment) (resources.GetObject("button_ok.TextAlign")));
			this.toolTip.SetToolTip(this.button_ok, resources.GetString("button_ok.ToolTip"));
			this.button_ok.Visible = ((bool) (resources.GetObject("button_ok.Visible")));
			// 
			// label
			// 
			this.label.AccessibleDescription = resources.GetString("label.AccessibleDescription");
			this.label.AccessibleName = resources.GetString("label.AccessibleName");
			this.label.Anchor = ((AnchorStyles) (resources.GetObject("label.Anchor")));
			this.label.AutoSize = ((bool) (resources.GetObject("label.AutoSize")));
			this.label.Dock = ((DockStyle) (resources.GetObject("label.Dock")));
			this.label.Enabled = ((bool) (resources.GetObject("label.Enabled")));
			this.label.Font = ((Font) (resources.GetObject("label.Font")));
			this.label.Image = ((Image) (resources.GetObject("label.Image")));
			this.label.ImageAlign = ((ContentAlignment) (resources.GetObject("label.ImageAlign")));
			this.label.ImageIndex = ((int) (resources.GetObject("label.ImageIndex")));
			this.label.ImeMode = ((ImeMode) (resources.GetObject("label.ImeMode")));
			this.label.Location = ((Point) (resources.GetObject("label.Location")));
			this.label.Name = "label";
			this.label.RightToLeft = ((RightToLeft) (resources.GetObject("label.RightToLeft")));
			this.label.Size = ((Size) (resources.GetObject("label.Size")));
			this.label.TabIndex = ((int) (resources.GetObject("label.TabIndex")));
			this.label.Text = resources.GetString("label.Text");
			this.label.TextAlign = ((ContentAlignment) (resources.GetObject("label.TextAlign")));
			this.toolTip.SetToolTip(this.label, resources.GetString("label.ToolTip"));
			this.label.Visible = ((bool) (resources.GetObject("label.Visible")));
			// 
			// listView_regexList_columnHeader_name
			// 
			this.listView_regexList_columnHeader_name.Text = resources.GetString("listView_regexList_columnHeader_name.Text");
			this.listView_regexList_columnHeader_name.TextAlign = ((HorizontalAlignment) (resources.GetObject("listView_regexList_columnHeader_name.TextAlign")));
			this.listView_regexList_columnHeader_name.Width = ((int) (resources.GetObject("listView_regexList_columnHeader_name.Width")));
			// 
			// listView_regexList_columnHeader_regex
			// 
			this.listView_regexList_columnHeader_regex.Text = resources.GetString("listView_regexList_columnHeader_regex.Text");
			this.listView_regexList_columnHeader_regex.TextAlign = ((HorizontalAlignment) (resources.GetObject("listView_regexList_columnHeader_regex.TextAlign")));
			this.listView_regexList_columnHeader_regex.Width = ((int) (resources.GetObject("listView_regexList_columnHeader_regex.Width")));
			// 
			// panel_regexList_border
			// 
			this.panel_regexList_border.AccessibleDescription = resources.GetString("panel_regexList_border.AccessibleDescription");
			this.panel_regexList_border.AccessibleName = resources.GetString("panel_regexList_border.AccessibleName");
			this.panel_regexList_border.Anchor = ((AnchorStyles) (resources.GetObject("panel_regexList_border.Anchor")));
			this.panel_regexList_border.AutoScroll = ((bool) (resources.GetObject("panel_regexList_border.AutoScroll")));
			this.panel_regexList_border.AutoScrollMargin = ((Size) (resources.GetObject("panel_regexList_border.AutoScrollMargin")));
			this.panel_regexList_border.AutoScrollMinSize = ((Size) (resources.GetObject("panel_regexList_border.AutoScrollMinSize")));
			this.panel_regexList_border.BackColor = SystemColors.Control;
			this.panel_regexList_border.BackgroundImage = ((Image) (resources.GetObject("panel_regexList_border.BackgroundImage")));
			this.panel_regexList_border.Controls.Add(this.listView_regexList);
			this.panel_regexList_border.Dock = ((DockStyle) (resources.GetObject("panel_regexList_border.Dock")));
			this.panel_regexList_border.Enabled = ((bool) (resources.GetObject("panel_regexList_border.Enabled")));
			this.panel_regexList_border.Font = ((Font) (resources.GetObject("panel_regexList_border.Font")));
			this.panel_regexList_border.ImeMode = ((ImeMode) (resources.GetObject("panel_regexList_border.ImeMode")));
			this.panel_regexList_border.Location = ((Point) (resources.GetObject("panel_regexList_border.Location")));
			this.panel_regexList_border.Name = "panel_regexList_border";
			this.panel_regexList_border.RightToLeft = ((RightToLeft) (resources.GetObject("panel_regexList_border.RightToLeft")));
			this.panel_regexList_border.Size = ((Size) (resources.GetObject("panel_regexList_border.Size")));
			this.panel_regexList_border.TabIndex = ((int) (resources.GetObject("panel_regexList_border.TabIndex")));
			this.panel_regexList_border.Text = resources.GetString("panel_regexList_border.Text");
			this.toolTip.SetToolTip(this.panel_regexList_border, resources.GetString("panel_regexList_border.ToolTip"));
			this.panel_regexList_border.Visible = ((bool) (resources.GetObject("panel_regexList_border.Visible")));
			// 
			// listView_regexList
			// 
			this.listView_regexList.AccessibleDescription = resources.GetString("listView_regexList.AccessibleDescription");
			this.listView_regexList.AccessibleName = resources.GetString("listView_regexList.AccessibleName");
			this.listView_regexList.Alignment = ((ListViewAlignment) (resources.GetObject("listView_regexList.Alignment")));
			this.listView_regexList.Anchor = ((AnchorStyles) (resources.GetObject("listView_regexList.Anchor")));
			this.listView_regexList.BackgroundImage = ((Image) (resources.GetObject("listView_regexList.BackgroundImage")));
			this.listView_regexList.BorderStyle = BorderStyle.None;
			this.listView_regexList.Columns.AddRange(new ColumnHeader[] {
                                            this.listView_regexList_columnHeader_name,
                                            this.listView_regexList_columnHeader_regex});
			this.listView_regexList.ContextMenu = this.contextMenu_regexList;
			this.listView_regexList.Dock = ((DockStyle) (resources.GetObject("listView_regexList.Dock")));
			this.listView_regexList.Enabled = ((bool) (resources.GetObject("listView_regexList.Enabled")));
			this.listView_regexList.FlatHeader = true;
			this.listView_regexList.Font = ((Font) (resources.GetObject("listView_regexList.Font")));
			this.listView_regexList.FullRowSelect = true;
			this.listView_regexList.GridLines = true;
			this.listView_regexList.ImeMode = ((ImeMode) (resources.GetObject("listView_regexList.ImeMode")));
			this.listView_regexList.LabelWrap = ((bool) (resources.GetObject("listView_regexList.LabelWrap")));
			this.listView_regexList.Location = ((Point) (resources.GetObject("listView_regexList.Location")));
			this.listView_regexList.Name = "listView_regexList";
			this.listView_regexList.RightToLeft = ((RightToLeft) (resources.GetObject("listView_regexList.RightToLeft")));
			this.listView_regexList.ShowToolTip = true;
			this.listView_regexList.Size = ((Size) (resources.GetObject("listView_regexList.Size")));
			this.listView_regexList.TabIndex = ((int) (resources.GetObject("listView_regexList.TabIndex")));
			this.listView_regexList.Text = resources.GetString("listView_regexList.Text");
			this.toolTip.SetToolTip(this.listView_regexList, resources.GetString("listView_regexList.ToolTip"));
			this.listView_regexList.View = View.Details;
			this.listView_regexList.Visible = ((bool) (resources.GetObject("listView_regexList.Visible")));
			this.listView_regexList.DoubleClick += new  EventHandler(this.listView_regexList_DoubleClick);
			// 
			// contextMenu_regexList
			// 
			this.contextMenu_regexList.MenuItems.AddRange(new MenuItem[] {
                                            this.contextMenu_regexList_edit,
                                            this.contextMenu_regexList_remove});
			this.contextMenu_regexList.RightToLeft = ((RightToLeft) (resources.GetObject("contextMenu_regexList.RightToLeft")));
			// 
			// contextMenu_regexList_edit
			// 
			this.contextMenu_regexList_edit.DefaultItem = true;
			this.contextMenu_regexList_edit.Enabled = ((bool) (resources.GetObject("contextMenu_regexList_edit.Enabled")));
			this.contextMenu_regexList_edit.Index = 0;
			this.contextMenu_regexList_edit.Shortcut = ((Shortcut) (resources.GetObject("contextMenu_regexList_edit.Shortcut")));
			this.contextMenu_regexList_edit.ShowShortcut = ((bool) (resources.GetObject("contextMenu_regexList_edit.ShowShortcut")));
			this.contextMenu_regexList_edit.Text = resources.GetString("contextMenu_regexList_edit.Text");
			this.contextMenu_regexList_edit.Visible = ((bool) (resources.GetObject("contextMenu_regexList_edit.Visible")));
			this.contextMenu_regexList_edit.Click += new  EventHandler(this.contextMenu_regexList_edit_Click);
			// 
			// contextMenu_regexList_remove
			// 
			this.contextMenu_regexList_remove.Enabled = ((bool) (resources.GetObject("contextMenu_regexList_remove.Enabled")));
			this.contextMenu_regexList_remove.Index = 1;
			this.contextMenu_regexList_remove.Shortcut = ((Shortcut) (resources.GetObject("contextMenu_regexList_remove.Shortcut")));
			this.contextMenu_regexList_remove.ShowShortcut = ((bool) (resources.GetObject("contextMenu_regexList_remove.ShowShortcut")));
			this.contextMenu_regexList_remove.Text = resources.GetString("contextMenu_regexList_remove.Text");
			this.contextMenu_regexList_remove.Visible = ((bool) (resources.GetObject("contextMenu_regexList_remove.Visible")));
			this.contextMenu_regexList_remove.Click += new  EventHandler(this.contextMenu_regexList_remove_Click);
			// 
			// button_add
			// 
			this.button_add.AccessibleDescription = resources.GetString("button_add.AccessibleDescription");
			this.button_add.AccessibleName = resources.GetString("button_add.AccessibleName");
			this.button_add.Anchor = ((AnchorStyles) (resources.GetObject("button_add.Anchor")));
			this.button_add.BackgroundImage = ((Image) (resources.GetObject("button_add.BackgroundImage")));
			this.button_add.Dock = ((DockStyle) (resources.GetObject("button_add.Dock")));
			this.button_add.Enabled = ((bool) (resources.GetObject("button_add.Enabled")));
			this.button_add.FlatStyle = ((FlatStyle) (resources.GetObject("button_add.FlatStyle")));
			this.button_add.Font = ((Font) (resources.GetObject("button_add.Font")));
			this.button_add.Image = ((Image) (resources.GetObject("button_add.Image")));
			this.button_add.ImageAlign = ((ContentAlignment) (resources.GetObject("button_add.ImageAlign")));
			this.button_add.ImageIndex = ((int) (resources.GetObject("button_add.ImageIndex")));
			this.button_add.ImeMode = ((ImeMode) (resources.GetObject("button_add.ImeMode")));
			this.button_add.Location = ((Point) (resources.GetObject("button_add.Location")));
			this.button_add.Name = "button_add";
			this.button_add.RightToLeft = ((RightToLeft) (resources.GetObject("button_add.RightToLeft")));
			this.button_add.Size = ((Size) (resources.GetObject("button_add.Size")));
			this.button_add.TabIndex = ((int) (resources.GetObject("button_add.TabIndex")));
			this.button_add.Text = resources.GetString("button_add.Text");
			this.button_add.TextAlign = ((ContentAlignment) (resources.GetObject("button_add.TextAlign")));
			this.toolTip.SetToolTip(this.button_add, resources.GetString("button_add.ToolTip"));
			this.button_add.Visible = ((bool) (resources.GetObject("button_add.Visible")));
			this.button_add.Click += new  EventHandler(this.button_add_Click);
			// 
			// button_edit
			// 
			this.button_edit.AccessibleDescription = resources.GetString("button_edit.AccessibleDescription");
			this.button_edit.AccessibleName = resources.GetString("button_edit.AccessibleName");
			this.button_edit.Anchor = ((AnchorStyles) (resources.GetObject("button_edit.Anchor")));
			this.button_edit.BackgroundImage = ((Image) (resources.GetObject("button_edit.BackgroundImage")));
			this.button_edit.Dock = ((DockStyle) (resources.GetObject("button_edit.Dock")));
			this.button_edit.Enabled = ((bool) (resources.GetObject("button_edit.Enabled")));
			this.button_edit.FlatStyle = ((FlatStyle) (resources.GetObject("button_edit.FlatStyle")));
			this.button_edit.Font = ((Font) (resources.GetObject("button_edit.Font")));
			this.button_edit.Image = ((Image) (resources.GetObject("button_edit.Image")));
			this.button_edit.ImageAlign = ((ContentAlignment) (resources.GetObject("button_edit.ImageAlign")));
			this.button_edit.ImageIndex = ((int) (resources.GetObject("button_edit.ImageIndex")));
			this.button_edit.ImeMode = ((ImeMode) (resources.GetObject("button_edit.ImeMode")));
			this.button_edit.Location = ((Point) (resources.GetObject("button_edit.Location")));
			this.button_edit.Name = "button_edit";
			this.button_edit.RightToLeft = ((RightToLeft) (resources.GetObject("button_edit.RightToLeft")));
			this.button_edit.Size = ((Size) (resources.GetObject("button_edit.Size")));
			this.button_edit.TabIndex = ((int) (resources.GetObject("button_edit.TabIndex")));
			this.button_edit.Text = resources.GetString("button_edit.Text");
			this.button_edit.TextAlign = ((ContentAlignment) (resources.GetObject("button_edit.TextAlign")));
			this.toolTip.SetToolTip(this.button_edit, resources.GetString("button_edit.ToolTip"));
			this.button_edit.Visible = ((bool) (resources.GetObject("button_edit.Visible")));
			this.button_edit.Click += new  EventHandler(this.button_edit_Click);
			// 
			// button_remove
			// 
			this.button_remove.AccessibleDescription = resources.GetString("button_remove.AccessibleDescription");
			this.button_remove.AccessibleName = resources.GetString("button_remove.AccessibleName");
			this.button_remove.Anchor = ((AnchorStyles) (resources.GetObject("button_remove.Anchor")));
			this.button_remove.BackgroundImage = ((Image) (resources.GetObject("button_remove.BackgroundImage")));
			this.button_remove.Dock = ((DockStyle) (resources.GetObject("button_remove.Dock")));
			this.button_remove.Enabled = ((bool) (resources.GetObject("button_remove.Enabled")));
			this.button_remove.FlatStyle = ((FlatStyle) (resources.GetObject("button_remove.FlatStyle")));
			this.button_remove.Font = ((Font) (resources.GetObject("button_remove.Font")));
			this.button_remove.Image = ((Image) (resources.GetObject("button_remove.Image")));
			this.button_remove.ImageAlign = ((ContentAlignment) (resources.GetObject("button_remove.ImageAlign")));
			this.button_remove.ImageIndex = ((int) (resources.GetObject("button_remove.ImageIndex")));
			this.button_remove.ImeMode = ((ImeMode) (resources.GetObject("button_remove.ImeMode")));
			this.button_remove.Location = ((Point) (resources.GetObject("button_remove.Location")));
			this.button_remove.Name = "button_remove";
			this.button_remove.RightToLeft = ((RightToLeft) (resources.GetObject("button_remove.RightToLeft")));
			this.button_remove.Size = ((Size) (resources.GetObject("button_remove.Size")));
			this.button_remove.TabIndex = ((int) (resources.GetObject("button_remove.TabIndex")));
			this.button_remove.Text = resources.GetString("button_remove.Text");
			this.button_remove.TextAlign = ((ContentAlignment) (resources.GetObject("button_remove.TextAlign")));
			this.toolTip.SetToolTip(this.button_remove, resources.GetString("button_remove.ToolTip"));
			this.button_remove.Visible = ((bool) (resources.GetObject("button_remove.Visible")));
			this.button_remove.Click += new  EventHandler(this.button_remove_Click);
			// 
			// button_cancel
			// 
			this.button_cancel.AccessibleDescription = resources.GetString("button_cancel.AccessibleDescription");
			this.button_cancel.AccessibleName = resources.GetString("button_cancel.AccessibleName");
			this.button_cancel.Anchor = ((AnchorStyles) (resources.GetObject("button_cancel.Anchor")));
			this.button_cancel.BackgroundImage = ((Image) (resources.GetObject("button_cancel.BackgroundImage")));
			this.button_cancel.DialogResult = DialogResult.Cancel;
			this.button_cancel.Dock = ((DockStyle) (resources.GetObject("button_cancel.Dock")));
			this.button_cancel.Enabled = ((bool) (resources.GetObject("button_cancel.Enabled")));
			this.button_cancel.FlatStyle = ((FlatStyle) (resources.GetObject("button_cancel.FlatStyle")));
			this.button_cancel.Font = ((Font) (resources.GetObject("button_cancel.Font")));
			this.button_cancel.Image = ((Image) (resources.GetObject("button_cancel.Image")));
			this.button_cancel.ImageAlign = ((ContentAlignment) (resources.GetObject("button_cancel.ImageAlign")));
			this.button_cancel.ImageIndex = ((int) (resources.GetObject("button_cancel.ImageIndex")));
			this.button_cancel.ImeMode = ((ImeMode) (resources.GetObject("button_cancel.ImeMode")));
			this.button_cancel.Location = ((Point) (resources.GetObject("button_cancel.Location")));
			this.button_cancel.Name = "button_cancel";
			this.button_cancel.RightToLeft = ((RightToLeft) (resources.GetObject("button_cancel.RightToLeft")));
			this.button_cancel.Size = ((Size) (resources.GetObject("button_cancel.Size")));
			this.button_cancel.TabIndex = ((int) (resources.GetObject("button_cancel.TabIndex")));
			this.button_cancel.Text = resources.GetString("button_cancel.Text");
			this.button_cancel.TextAlign = ((ContentAlignment) (resources.GetObject("button_cancel.TextAlign")));
			this.toolTip.SetToolTip(this.button_cancel, resources.GetString("button_cancel.ToolTip"));
			this.button_cancel.Visible = ((bool) (resources.GetObject("button_cancel.Visible")));
			// 
			// NamedRegexDialog
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((Size) (resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool) (resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((Size) (resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((Size) (resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = Color.White;
			this.BackgroundImage = ((Image) (resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.button_cancel;
			this.ClientSize = ((Size) (resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.button_cancel);
			this.Controls.Add(this.button_remove);
			this.Controls.Add(this.button_edit);
			this.Controls.Add(this.button_add);
			this.Controls.Add(this.panel_regexList_border);
			this.Controls.Add(this.label);
			this.Controls.Add(this.button_ok);
			this.Enabled = ((bool) (resources.GetObject("$this.Enabled")));
			this.Font = ((Font) (resources.GetObject("$this.Font")));
			this.ForeColor = Color.Black;
			this.Icon = ((Icon) (resources.GetObject("$this.Icon")));
			this.ImeMode = ((ImeMode) (resources.GetObject("$this.ImeMode")));
			this.Location = ((Point) (resources.GetObject("$this.Location")));
			this.MaximumSize = ((Size) (resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((Size) (resources.GetObject("$this.MinimumSize")));
			this.Name = "NamedRegexDialog";
			this.RightToLeft = ((RightToLeft) (resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((FormStartPosition) (resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.Load += new  EventHandler(this.NamedRegexDialog_Load);
			this.panel_regexList_border.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		
		/// <summary>
		/// Copied into every EditNamedRegexDialog that add or edit opens.
		/// </summary>
		public bool IsReplaceText = false;
		
		public NamedRegexDialog() {
			InitializeComponent();
		}
		
		/// <summary>
		/// Disposes the designer container, which owns the tooltip, before the base form disposes
		/// its controls.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		
		/// <summary>
		/// Rows are filled only here, so RegularExpressions must be set before the dialog is shown.
		/// If it is left unset, this loop fails.
		/// </summary>
		private void NamedRegexDialog_Load(object sender, EventArgs e) {
			foreach (NamedRegex r in namedRegex) {
				// Newlines are shown as spaces so a multi-line pattern fits on one row. The stored
				// pattern keeps its newlines.
				listView_regexList.Items.Add(new ListViewItem(new string[] {r.Name, r.Regex.Replace(Environment.NewLine, " ")}));
			}
		}
		
		private void button_add_Click(object sender, EventArgs e) {
			using (EditNamedRegexDialog dialog = new EditNamedRegexDialog()) {
				dialog.IsReplaceText = IsReplaceText;
				if (dialog.ShowDialog(this) == DialogResult.OK) {
					// Appending to both the list and the rows keeps their indexes aligned.
					namedRegex.Add(new NamedRegex(dialog.RegexName, dialog.Regex));
					listView_regexList.Items.Add(new ListViewItem(new string[] {dialog.RegexName, dialog.Regex.Replace(Environment.NewLine, " ")}));
				}
			}
		}
		
		private void button_edit_Click(object sender, EventArgs e) {
			// Acts on the focused row, not the selection. If no row has focus, nothing happens.
			ListViewItem item = listView_regexList.FocusedItem;
			if (item == null) {
				return;
			}
			using (EditNamedRegexDialog dialog = new EditNamedRegexDialog()) {
				dialog.IsReplaceText = IsReplaceText;
				// Row positions match positions in namedRegex, because add appends to both and
				// remove deletes the same index from both.
				NamedRegex regex = (NamedRegex)namedRegex[item.Index];
				dialog.RegexName = regex.Name;
				dialog.Regex = regex.Regex;
				if (dialog.ShowDialog(this) == DialogResult.OK) {
					regex.Name = dialog.RegexName;
					regex.Regex = dialog.Regex;
					item.Text = dialog.RegexName;
					item.SubItems[1].Text = dialog.Regex.Replace(Environment.NewLine, " ");
				}
			}
		}
		
		private void listView_regexList_DoubleClick(object sender, EventArgs e) {
			// Double-clicking a row edits it through the same focused-row path as the button.
			button_edit_Click(sender, e);
		}
		
		private void button_remove_Click(object sender, EventArgs e) {
			ListViewItem item = listView_regexList.FocusedItem;
			if (item == null) {
				return;
			}
			// Remove from namedRegex first, because once the row leaves the list view its Index no
			// longer gives its position.
			namedRegex.RemoveAt(item.Index);
			item.Remove();
		}
		
		private void contextMenu_regexList_edit_Click(object sender, EventArgs e) {
			// The context menu reuses the button handlers, so it follows the same focused-row
			// rules.
			button_edit_Click(sender, e);
		}
		
		private void contextMenu_regexList_remove_Click(object sender, EventArgs e) {
			button_remove_Click(sender, e);
		}
		
		[Browsable(false)]
		public NamedRegex[] RegularExpressions {
			get {
				// Adds, edits and removals are kept whichever button closes the dialog, so the
				// caller decides whether to read them back.
				return (NamedRegex[])namedRegex.ToArray(typeof(NamedRegex));
			}
			set {
				// Rows are built only on Load, so setting this after the form has loaded does not
				// refresh the list view.
				namedRegex = new ArrayList(value);
			}
		}
	}
}
