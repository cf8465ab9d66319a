namespace CybeRix.Greplace {
	partial class AboutDialog {
		/// <summary>Required designer variable.</summary>
		private System.ComponentModel.IContainer components;

		/// <summary>Clean up any resources being used.</summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>Required method for Designer support - do not modify the contents of this method with the code editor.</summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container(); System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (AboutDialog));
			this.pictureBox_icon = new System.Windows.Forms.PictureBox();
			this.label_title = new System.Windows.Forms.Label();
			this.panel_settings_grepResult_splitter = new System.Windows.Forms.Panel();
			this.panel_settings_grepResult_splitter_inner = new System.Windows.Forms.Panel();
			this.label_version_label = new System.Windows.Forms.Label();
			this.linkLabel_copyright = new System.Windows.Forms.LinkLabelEx();
			this.linkLabel_uri = new System.Windows.Forms.LinkLabelEx();
			this.listView_plugins = new System.Windows.Forms.ListViewEx();
			this.listView_plugins_columnHeader_name = new System.Windows.Forms.ColumnHeader();
			this.listView_plugins_columnHeader_info = new System.Windows.Forms.ColumnHeader();
			this.panel_plugins_border = new System.Windows.Forms.Panel();
			this.label_plugins_label = new System.Windows.Forms.Label();
			this.button_ok = new System.Windows.Forms.Button();
			this.label_version = new System.Windows.Forms.Label();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.panel_settings_grepResult_splitter.SuspendLayout();
			this.panel_plugins_border.SuspendLayout();
			this.SuspendLayout();
			//
			// pictureBox_icon
			//
			resources.ApplyResources(this.pictureBox_icon, "pictureBox_icon");
			this.pictureBox_icon.Name = "pictureBox_icon";
			this.pictureBox_icon.TabStop = false;
			this.toolTip.SetToolTip(this.pictureBox_icon, resources.GetString("pictureBox_icon.ToolTip"));
			//
			// label_title
			//
			resources.ApplyResources(this.label_title, "label_title");
			this.label_title.ForeColor = System.Drawing.Color.Red;
			this.label_title.Name = "label_title";
			this.toolTip.SetToolTip(this.label_title, resources.GetString("label_title.ToolTip"));
			//
			// panel_settings_grepResult_splitter
			//
			resources.ApplyResources(this.panel_settings_grepResult_splitter, "panel_settings_grepResult_splitter");
			this.panel_settings_grepResult_splitter.Controls.Add(this.panel_settings_grepResult_splitter_inner);
			this.panel_settings_grepResult_splitter.Name = "panel_settings_grepResult_splitter";
			this.toolTip.SetToolTip(this.panel_settings_grepResult_splitter, resources.GetString("panel_settings_grepResult_splitter.ToolTip"));
			//
			// panel_settings_grepResult_splitter_inner
			//
			resources.ApplyResources(this.panel_settings_grepResult_splitter_inner, "panel_settings_grepResult_splitter_inner");
			this.panel_settings_grepResult_splitter_inner.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel_settings_grepResult_splitter_inner.Name = "panel_settings_grepResult_splitter_inner";
			this.toolTip.SetToolTip(this.panel_settings_grepResult_splitter_inner, resources.GetString("panel_settings_grepResult_splitter_inner.ToolTip"));
			//
			// label_version_label
			//
			resources.ApplyResources(this.label_version_label, "label_version_label");
			this.label_version_label.Name = "label_version_label";
			this.toolTip.SetToolTip(this.label_version_label, resources.GetString("label_version_label.ToolTip"));
			//
			// linkLabel_copyright
			//
			resources.ApplyResources(this.linkLabel_copyright, "linkLabel_copyright");
			this.linkLabel_copyright.Name = "linkLabel_copyright";
			this.linkLabel_copyright.TabStop = true;
			this.linkLabel_copyright.Url = "mailto:info@vendor.example";
			this.toolTip.SetToolTip(this.linkLabel_copyright, resources.GetString("linkLabel_copyright.ToolTip"));
			//
			// linkLabel_uri
			//
			resources.ApplyResources(this.linkLabel_uri, "linkLabel_uri");
			this.linkLabel_uri.Name = "linkLabel_uri";
			this.linkLabel_uri.TabStop = true;
			this.linkLabel_uri.Url = "http://www.vendor.example/";
			this.toolTip.SetToolTip(this.linkLabel_uri, resources.GetString("linkLabel_uri.ToolTip"));
			//
			// listView_plugins
			//
			resources.ApplyResources(this.listView_plugins, "listView_plugins");
			this.listView_plugins.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listView_plugins.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
						this.listView_plugins_columnHeader_name,
						this.listView_plugins_columnHeader_info});
			this.listView_plugins.FlatHeader = true;
			this.listView_plugins.FullRowSelect = true;
			this.listView_plugins.GridLines = true;
			this.listView_plugins.Name = "listView_plugins";
			this.listView_plugins.ShowToolTip = true;
			this.toolTip.SetToolTip(this.listView_plugins, resources.GetString("listView_plugins.ToolTip"));
			this.listView_plugins.View = System.Windows.Forms.View.Details;
			this.listView_plugins.DoubleClick += new System.EventHandler(this.listView_plugins_DoubleClick);
			//
			// listView_plugins_columnHeader_name
			//
			resources.ApplyResources(this.listView_plugins_columnHeader_name, "listView_plugins_columnHeader_name");
			//
			// listView_plugins_columnHeader_info
			//
			resources.ApplyResources(this.listView_plugins_columnHeader_info, "listView_plugins_columnHeader_info");
			//
			// panel_plugins_border
			//
			resources.ApplyResources(this.panel_plugins_border, "panel_plugins_border");
			this.panel_plugins_border.BackColor = System.Drawing.SystemColors.Control;
			this.panel_plugins_border.Controls.Add(this.listView_plugins);
			this.panel_plugins_border.Name = "panel_plugins_border";
			this.toolTip.SetToolTip(this.panel_plugins_border, resources.GetString("panel_plugins_border.ToolTip"));
			//
			// label_plugins_label
			//
			resources.ApplyResources(this.label_plugins_label, "label_plugins_label");
			this.label_plugins_label.Name = "label_plugins_label";
			this.toolTip.SetToolTip(this.label_plugins_label, resources.GetString("label_plugins_label.ToolTip"));
			//
			// button_ok
			//
			resources.ApplyResources(this.button_ok, "button_ok");
			this.button_ok.BackColor = System.Drawing.SystemColors.Control;
			this.button_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_ok.ForeColor = System.Drawing.SystemColors.ControlText;
			this.button_ok.Name = "button_ok";
			this.toolTip.SetToolTip(this.button_ok, resources.GetString("button_ok.ToolTip"));
			//
			// label_version
			//
			resources.ApplyResources(this.label_version, "label_version");
			this.label_version.Name = "label_version";
			this.toolTip.SetToolTip(this.label_version, resources.GetString("label_version.ToolTip"));
			//
			// AboutDialog
			//
			this.AcceptButton = this.button_ok;
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.label_version);
			this.Controls.Add(this.button_ok);
			this.Controls.Add(this.label_plugins_label);
			this.Controls.Add(this.panel_plugins_border);
			this.Controls.Add(this.linkLabel_uri);
			this.Controls.Add(this.linkLabel_copyright);
			this.Controls.Add(this.label_version_label);
			this.Controls.Add(this.panel_settings_grepResult_splitter);
			this.Controls.Add(this.label_title);
			this.Controls.Add(this.pictureBox_icon);
			this.ForeColor = System.Drawing.Color.Black;
			this.Name = "AboutDialog";
			this.ShowInTaskbar = false;
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.panel_settings_grepResult_splitter.ResumeLayout(false);
			this.panel_plugins_border.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private System.Windows.Forms.PictureBox pictureBox_icon;
		private System.Windows.Forms.Label label_title;
		private System.Windows.Forms.Panel panel_settings_grepResult_splitter;
		private System.Windows.Forms.Panel panel_settings_grepResult_splitter_inner;
		private System.Windows.Forms.Label label_version_label;
		private System.Windows.Forms.LinkLabelEx linkLabel_copyright;
		private System.Windows.Forms.LinkLabelEx linkLabel_uri;
		private System.Windows.Forms.ListViewEx listView_plugins;
		private System.Windows.Forms.Panel panel_plugins_border;
		private System.Windows.Forms.ColumnHeader listView_plugins_columnHeader_name;
		private System.Windows.Forms.Label label_plugins_label;
		private System.Windows.Forms.ColumnHeader listView_plugins_columnHeader_info;
		private System.Windows.Forms.Button button_ok;
		private System.Windows.Forms.Label label_version;
		private System.Windows.Forms.ToolTip toolTip;
	}
}
