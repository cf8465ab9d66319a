/*
 * Shows the running executable's product version and lists the loaded plugins, filling both on
 * load; double-clicking a plugin row opens that plugin's URL using the info stored on the row.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace CybeRix.Greplace {
	/// <summary>ダイアログボックス実装。</summary>
	public partial class AboutDialog : Form {
		public AboutDialog() {
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <seealso cref="Form.OnLoad"/>
		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
			// Skipped at design time so the designer does not read version data or plugins.
			if (!this.DesignMode) {
				InitializeVersionText();
				InitializePluginListView();
			}
		}

		/// <summary>バージョン番号の初期化。</summary>
		private void InitializeVersionText() {
			var version = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Windows.Forms.Application.ExecutablePath);
			this.label_version.Text = version.ProductVersion;
		}

		/// <summary>プラグイン表示リストの初期化。</summary>
		private void InitializePluginListView() {
			foreach (var assembly in Plugins.Assemblies) {
				var info = Plugins.GetInformation(assembly);
				var item = new ListViewItem(new string[] { info.Name, info.Description + " / " + info.Copyright, });
				// The double-click handler casts this Tag back to read the plugin's URL.
				item.Tag = info;
				listView_plugins.Items.Add(item);
			}
		}

		/// <summary>OK ボタンクリック時の処理。</summary>
		private void button_ok_Click(object sender, EventArgs e) {
			this.Close();
		}

		/// <summary>プラグイン一覧のダブルクリック時の処理。</summary>
		private void listView_plugins_DoubleClick(object sender, EventArgs e) {
			// MousePosition is in screen coordinates, so it is converted to list coordinates
			// before hit-testing; a double-click on empty space finds no item and does nothing.
			var p = listView_plugins.PointToClient(Control.MousePosition);
			var item = listView_plugins.GetItemAt(p.X, p.Y);
			if (item == null) {
				return;
			}
			var info = (AssemblyPluginInformationAttribute)item.Tag;
			// A null or empty URL opens nothing; quoting keeps a URL containing spaces as one
			// argument to xdg-open.
			if (info.Url != null && info.Url != string.Empty) {
				Process.Start(new ProcessStartInfo("xdg-open", "\"" + info.Url + "\""));
			}
		}
	}
}
