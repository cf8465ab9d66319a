/*
 * A user control that shows a headline label above a bordered directory tree, with its layout and
 * tooltips loaded from resources; changes to the tree's selected path are re-raised as this
 * control's SelectedPathChanged event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CybeRix.Greplace.MainFormPanels
{
	public class DirectoryTreePanel : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Panel panel_directoryTree_border;
		private System.Windows.Forms.DirectoryTreeView treeView_directoryTree;
		private System.Windows.Forms.Label label_headline_directoryTree;
		private System.Windows.Forms.ToolTip toolTip;
		private System.ComponentModel.IContainer components;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DirectoryTreePanel));
			this.panel_directoryTree_border = new System.Windows.Forms.Panel();
			this.treeView_directoryTree = new System.Windows.Forms.DirectoryTreeView();
			this.label_headline_directoryTree = new System.Windows.Forms.Label();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.panel_directoryTree_border.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel_directoryTree_border
			// 
			this.panel_directoryTree_border.AccessibleDescription = resources.GetString("panel_directoryTree_border.AccessibleDescription");
			this.panel_directoryTree_border.AccessibleName = resources.GetString("panel_directoryTree_border.AccessibleName");
			this.panel_directoryTree_border.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel_directoryTree_border.Anchor")));
			this.panel_directoryTree_border.AutoScroll = ((bool)(resources.GetObject("panel_directoryTree_border.AutoScroll")));
			this.panel_directoryTree_border.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel_directoryTree_border.AutoScrollMargin")));
			this.panel_directoryTree_border.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel_directoryTree_border.AutoScrollMinSize")));
			this.panel_directoryTree_border.BackColor = System.Drawing.SystemColors.Control;
			this.panel_directoryTree_border.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel_directoryTree_border.BackgroundImage")));
			this.panel_directoryTree_border.Controls.Add(this.treeView_directoryTree);
			this.panel_directoryTree_border.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel_directoryTree_border.Dock")));
			this.panel_directoryTree_border.Enabled = ((bool)(resources.GetObject("panel_directoryTree_border.Enabled")));
			this.panel_directoryTree_border.Font = ((System.Drawing.Font)(resources.GetObject("panel_directoryTree_border.Font")));
			this.panel_directoryTree_border.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel_directoryTree_border.ImeMode")));
			this.panel_directoryTree_border.Location = ((System.Drawing.Point)(resources.GetObject("panel_directoryTree_border.Location")));
			this.panel_directoryTree_border.Name = "panel_directoryTree_border";
			this.panel_directoryTree_border.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel_directoryTree_border.RightToLeft")));
			this.panel_directoryTree_border.Size = ((System.Drawing.Size)(resources.GetObject("panel_directoryTree_border.Size")));
			this.panel_directoryTree_border.TabIndex = ((int)(resources.GetObject("panel_directoryTree_border.TabIndex")));
			this.panel_directoryTree_border.Text = resources.GetString("panel_directoryTree_border.Text");
			this.toolTip.SetToolTip(this.panel_directoryTree_border, resources.GetString("panel_directoryTree_border.ToolTip"));
			this.panel_directoryTree_border.Visible = ((bool)(resources.GetObject("panel_directoryTree_border.Visible")));
			// 
			// treeView_directoryTree
			// 
			this.treeView_directoryTree.AccessibleDescription = resources.GetString("treeView_directoryTree.AccessibleDescription");
			this.treeView_directoryTree.AccessibleName = resources.GetString("treeView_directoryTree.AccessibleName");
			this.treeView_directoryTree.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("treeView_directoryTree.Anchor")));
			this.treeView_directoryTree.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("treeView_directoryTree.BackgroundImage")));
			this.treeView_directoryTree.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.treeView_directoryTree.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("treeView_directoryTree.Dock")));
			this.treeView_directoryTree.Enabled = ((bool)(resources.GetObject("treeView_directoryTree.Enabled")));
			this.treeView_directoryTree.Font = ((System.Drawing.Font)(resources.GetObject("treeView_directoryTree.Font")));
			this.treeView_directoryTree.ImageIndex = ((int)(resources.GetObject("treeView_directoryTree.ImageIndex")));
			this.treeView_directoryTree.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("treeView_directoryTree.ImeMode")));
			this.treeView_directoryTree.Indent = ((int)(resources.GetObject("treeView_directoryTree.Indent")));
			this.treeView_directoryTree.ItemHeight = ((int)(resources.GetObject("treeView_directoryTree.ItemHeight")));
			this.treeView_directoryTree.LabelEdit = true;
			this.treeView_directoryTree.Location = ((System.Drawing.Point)(resources.GetObject("treeView_directoryTree.Location")));
			this.treeView_directoryTree.Name = "treeView_directoryTree";
			this.treeView_directoryTree.OnlyFileSystem = true;
			this.treeView_directoryTree.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("treeView_directoryTree.RightToLeft")));
			this.treeView_directoryTree.SelectedImageIndex = ((int)(resources.GetObject("treeView_directoryTree.SelectedImageIndex")));
			this.treeView_directoryTree.SelectedPath = "";
			this.treeView_directoryTree.ShowLines = false;
			this.treeView_directoryTree.Size = ((System.Drawing.Size)(resources.GetObject("treeView_directoryTree.Size")));
			this.treeView_directoryTree.TabIndex = ((int)(resources.GetObject("treeView_directoryTree.TabIndex")));
			this.treeView_directoryTree.Text = resources.GetString("treeView_directoryTree.Text");
			this.toolTip.SetToolTip(this.treeView_directoryTree, resources.GetString("treeView_directoryTree.ToolTip"));
			this.treeView_directoryTree.Visible = ((bool)(resources.GetObject("treeView_directoryTree.Visible")));
			this.treeView_directoryTree.SelectedPathChanged += new System.EventHandler(this.treeView_directoryTree_SelectedPathChanged);
			// 
			// label_headline_directoryTree
			// 
			this.label_headline_directoryTree.AccessibleDescription = resources.GetString("label_headline_directoryTree.AccessibleDescription");
			this.label_headline_directoryTree.AccessibleName = resources.GetString("label_headline_directoryTree.AccessibleName");
			this.label_headline_directoryTree.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label_headline_directoryTree.Anchor")));
			this.label_headline_directoryTree.AutoSize = ((bool)(resources.GetObject("label_headline_directoryTree.AutoSize")));
			this.label_headline_directoryTree.BackColor = System.Drawing.Color.Navy;
			this.label_headline_directoryTree.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label_headline_directoryTree.Dock")));
			this.label_headline_directoryTree.Enabled = ((bool)(resources.GetObject("label_headline_directoryTree.Enabled")));
			this.label_headline_directoryTree.Font = ((System.Drawing.Font)(resources.GetObject("label_headline_directoryTree.Font")));
			this.label_headline_directoryTree.ForeColor = System.Drawing.Color.White;
			this.label_headline_directoryTree.Image = ((System.Drawing.Image)(resources.GetObject("label_headline_directoryTree.Image")));
			this.label_headline_directoryTree.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_headline_directoryTree.ImageAlign")));
			this.label_headline_directoryTree.ImageIndex = ((int)(resources.GetObject("label_headline_directoryTree.ImageIndex")));
			this.label_headline_directoryTree.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label_headline_directoryTree.ImeMode")));
			this.label_headline_directoryTree.Location = ((System.Drawing.Point)(resources.GetObject("label_headline_directoryTree.Location")));
			this.label_headline_directoryTree.Name = "label_headline_directoryTree";
			this.label_headline_directoryTree.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label_headline_directoryTree.RightToLeft")));
			this.label_headline_directoryTree.Size = ((System.Drawing.Size)(resources.GetObject("label_headline_directoryTree.Size")));
			this.label_headline_directoryTree.TabIndex = ((int)(resources.GetObject("label_headline_directoryTree.TabIndex")));
			this.label_headline_directoryTree.Text = resources.GetString("label_headline_directoryTree.Text");
			this.label_headline_directoryTree.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_headline_directoryTree.TextAlign")));
			this.toolTip.SetToolTip(this.label_headline_directoryTree, resources.GetString("label_headline_directoryTree.ToolTip"));
			this.label_headline_directoryTree.Visible = ((bool)(resources.GetObject("label_headline_directoryTree.Visible")));
			// 
			// DirectoryTreePanel
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.panel_directoryTree_border);
			this.Controls.Add(this.label_headline_directoryTree);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "DirectoryTreePanel";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.panel_directoryTree_border.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		public DirectoryTreePanel()
		{
			// この呼び出しは Windows.Forms データ担当デザイナで必要です。
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void treeView_directoryTree_SelectedPathChanged(object sender, System.EventArgs e)
		{
			// The null check skips raising the event when nothing has subscribed; listeners get
			// this panel as the sender, not the inner tree.
			if(this.SelectedPathChanged != null)
			{
				SelectedPathChanged(this, e);
			}
		}

		[Browsable(true), Category("Action")]
		public event System.EventHandler SelectedPathChanged;
		
		[Browsable(false)]
		public System.Windows.Forms.DirectoryTreeView TreeView
		{
			// Returns the inner tree itself, so callers can work with its selected path and other
			// state directly.
			get { return this.treeView_directoryTree; }
		}
	}
}
