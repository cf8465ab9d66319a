/*
 * Checks the main window's layout, its command-line root folder and the settings kept between
 * starts. Each test runs named scenarios through Window.RunFresh. A test passes a folder to those
 * scenarios through the GREPLACE_TEST_ROOT environment variable, which it sets before the run and
 * which Root reads back. The last test runs two scenarios in order: Fills sets every setting and
 * the window bounds, and Restores expects each of them back.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CybeRix.Greplace;
using Xunit;

namespace Greplace.Tests
{
	/// <summary>The window program's main window (issue 5), run under Xvfb.</summary>
	[Collection("Window")]
	public class WindowTests
	{
		/// <summary>The folder a test hands to its scenarios, which run in processes of their own.</summary>
		static string Root
		{
			// Null unless the test sets the variable first; PicksRoot and the Fills and Restores
			// pair depend on it.
			get { return Environment.GetEnvironmentVariable("GREPLACE_TEST_ROOT"); }
		}

		/// <summary>
		/// The scenarios run in the order given, so a later one sees what an earlier one left
		/// behind.
		/// </summary>
		static void RunFresh(string commandLine, params string[] scenarios)
		{
			Window.RunFresh(typeof(WindowTests), commandLine, scenarios);
		}

		[Fact]
		public void MainWindowOpensWithEveryPanel()
		{
			RunFresh("", nameof(Opens));
		}

		static void Opens(Window w)
		{
			w.Do(() =>
			{
				// Every listed control must pass Shown, so a control that is hidden or pushed
				// outside its parent fails the test and is named in the message.
				foreach (string name in new[] { "settingPanel.label_directory_label", "settingPanel.comboBox_directory",
					"settingPanel.label_filePatterns_label", "settingPanel.comboBox_filePatterns",
					"settingPanel.label_grepText_label", "settingPanel.comboBox_grepText", "settingPanel.linkLabel_grepText_refer",
					"settingPanel.label_replaceText_label", "settingPanel.comboBox_replaceText", "settingPanel.linkLabel_replaceText_refer",
					"settingPanel.button_beginGrep", "settingPanel.button_beginReplace",
					"optionPanel.comboBox_useRegex", "optionPanel.comboBox_grepTarget", "optionPanel.comboBox_defaultEncoding",
					"optionPanel.checkBox_autoDetectEncoding", "optionPanel.checkBox_recursive", "optionPanel.checkBox_autoBackup",
					"directoryTreePanel.treeView_directoryTree", "grepResultListPanel.listView_grepResult", "statusBar" })
					Assert.True(Shown(w.Get<Control>(name)), name);
				Assert.Equal(new[] { "File", "View", "Language", "Help" }, Array.ConvertAll(w.Form.Menu.MenuItems.Cast<MenuItem>().ToArray(), item => item.Text.Replace("&", "")));
				// The tree's first node already has children when the window first opens.
				Assert.NotEmpty(w.Form.DirectoryTree.Nodes[0].Nodes);
				Assert.Empty(w.Form.GrepResultList.Items);
				Assert.Equal(3, w.Form.GrepResultList.Columns.Count);
				Assert.False(w.Get<Control>("optionPanel.linkLabel_defaultEncoding_validator").Visible);
				// With no grep text, Begin Grep starts disabled; setting any text enables it.
				Assert.False(w.Get<Button>("settingPanel.button_beginGrep").Enabled);
				w.Form.Settings.GrepText = "text";
				Assert.True(w.Get<Button>("settingPanel.button_beginGrep").Enabled);
				Assert.True(w.Form.Options.ValidateDefaultEncoding());
			});
		}

		/// <summary>Whether the control and each of its parents are visible and lie inside their parents' client areas.</summary>
		static bool Shown(Control control)
		{
			// The walk stops at the top-level form, whose own visibility is not checked. A child
			// at Bounds (0, 0, 800, 30) inside a parent whose client area is 760 wide fails.
			for (; control.Parent != null; control = control.Parent)
				if (!control.Visible || !control.Parent.ClientRectangle.Contains(control.Bounds))
					return false;
			return true;
		}

		[Fact]
		public void CommandLineRootIsSelectedAndTreePicksAnother()
		{
			// The folder holds only sub/a.txt, so the root's single child node is "sub".
			Environment.SetEnvironmentVariable("GREPLACE_TEST_ROOT", Programs.MakeFolder("sub/a.txt", "a"));
			// The path is quoted in case it contains spaces.
			RunFresh("/root-directory:\"" + Root + "\"", nameof(PicksRoot));
		}

		static void PicksRoot(Window w)
		{
			Assert.Equal(Root, w.Do(() => w.Form.DirectoryTree.SelectedPath));
			Assert.Equal(Root, w.Do(() => w.Form.Settings.RootDirectory));
			w.Do(() =>
			{
				TreeNode node = w.Form.DirectoryTree.SelectedNode;
				// Expanding fills the node's children, so Nodes[0] is the "sub" folder.
				node.Expand();
				w.Form.DirectoryTree.SelectedNode = node.Nodes[0];
			});
			// Selecting a tree node updates the root folder setting to that node's path.
			Assert.Equal(Path.Combine(Root, "sub"), w.Do(() => w.Form.Settings.RootDirectory));
		}

		[Fact]
		public void ClosingSavesWhatTheNextStartShows()
		{
			Environment.SetEnvironmentVariable("GREPLACE_TEST_ROOT", Programs.MakeFolder("a.txt", "a"));
			RunFresh("", nameof(Fills), nameof(Restores));
		}

		/// <summary>
		/// Fills and Restores share this rectangle, so Restores can compare the bounds exactly.
		/// </summary>
		static readonly Rectangle Bounds = new Rectangle(40, 30, 760, 580);

		static void Fills(Window w)
		{
			w.Do(() =>
			{
				w.Form.Settings.RootDirectory = Root;
				w.Form.Settings.FilePatterns = "*.txt";
				w.Form.Settings.GrepText = "alpha";
				w.Form.Settings.ReplaceText = "beta";
				w.Form.Options.UseRegex = RegexMode.UseRegex;
				w.Form.Options.GrepTarget = GrepTargets.Contents;
				w.Form.Options.DefaultEncoding = Encoding.Unicode;
				// The chained assignment sets both options to false.
				w.Form.Options.Recursive = w.Form.Options.AutoBackup = false;
				w.Form.Options.AutoDetectEncoding = true;
				w.Form.Bounds = Bounds;
			});
		}

		static void Restores(Window w)
		{
			w.Do(() =>
			{
				// The restored root also selects its node in the tree.
				Assert.Equal(Root, w.Form.DirectoryTree.SelectedPath);
				Assert.Equal(Root, w.Form.Settings.RootDirectory);
				Assert.Equal("*.txt", w.Form.Settings.FilePatterns);
				Assert.Equal("alpha", w.Form.Settings.GrepText);
				Assert.Equal("beta", w.Form.Settings.ReplaceText);
				Assert.Equal(RegexMode.UseRegex, w.Form.Options.UseRegex);
				Assert.Equal(GrepTargets.Contents, w.Form.Options.GrepTarget);
				Assert.Equal(Encoding.Unicode, w.Form.Options.DefaultEncoding);
				Assert.False(w.Form.Options.Recursive || w.Form.Options.AutoBackup);
				Assert.True(w.Form.Options.AutoDetectEncoding);
				Assert.Equal(Bounds, w.Form.Bounds);
			});
		}
	}
}
