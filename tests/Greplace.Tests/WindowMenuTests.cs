using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CybeRix.Greplace;
using Microsoft.Win32;
using Xunit;

namespace Greplace.Tests
{
	/// <summary>The window's menus, reference menus and dialogs (issue 7), run under Xvfb.</summary>
	[Collection("Window")]
	public class WindowMenuTests
	{
		/// <summary>
		/// Runs the scenario from a first start: the configuration beside the program, out/Greplace.*.config, is shared by
		/// the window tests, so it is removed before and after.
		/// </summary>
		static void Run(string scenario)
		{
			Window.RunFresh(typeof(WindowMenuTests), "", scenario);
		}

		[Fact]
		public void FileMenuSavesAndOpensSettingsSavesResultAndClears()
		{
			Run(nameof(FileMenu));
		}

		static void FileMenu(Window w)
		{
			string root = Programs.MakeFolder("a.txt", "alpha\n");
			w.Do(() =>
			{
				w.Form.Settings.RootDirectory = root;
				w.Form.Settings.FilePatterns = "*.txt";
				w.Form.Settings.GrepText = "alpha";
			});
			Later(w, () => w.Get<Button>("settingPanel.button_beginGrep").PerformClick());
			w.WaitFor(() => w.Form.GrepResultList.Items.Count > 0 && OpenForms().Length == 1);

			// File ▸ Save result lists each format when the File menu opens, and writes through it.
			w.Do(() => typeof(MenuItem).GetMethod("OnPopup", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(w.Get<MenuItem>("mainMenu_file"), new object[] { EventArgs.Empty }));
			MenuItem text = w.Do(() => w.Get<MenuItem>("mainMenu_file_saveResult").MenuItems.Cast<MenuItem>().Single(item => item.Text == "Text..."));
			Answer(w, text.PerformClick, Path.Combine(root, "result.txt"));
			Assert.Contains("alpha", File.ReadAllText(Path.Combine(root, "result.txt")));

			w.Click("mainMenu_file_newGrep");
			Assert.Equal(0, w.Do(() => w.Form.GrepResultList.Items.Count));

			w.Do(() => w.Get<CheckBox>("optionPanel.checkBox_autoBackup").Checked = false);
			Answer(w, w.Get<MenuItem>("mainMenu_file_saveSettings").PerformClick, Path.Combine(root, "search.grs"));
			Assert.Contains("<AutoBackup>false</AutoBackup>", File.ReadAllText(Path.Combine(root, "search.grs")));
			w.Do(() => w.Form.Settings.GrepText = "other");
			Answer(w, w.Get<MenuItem>("mainMenu_file_openSettings").PerformClick, Path.Combine(root, "search.grs"));
			Assert.Equal("alpha", w.Do(() => w.Form.Settings.GrepText));

			Assert.NotEmpty(w.Do(() => w.Form.Settings.GrepTextHistory));
			w.Click("mainMenu_file_clearHistory");
			Assert.Empty(w.Do(() => w.Form.Settings.GrepTextHistory.Concat(w.Form.Settings.RootDirectoryHistory)));
		}

		[Fact]
		public void BackupAndHelpGoToTheHostAndAboutListsThePlugins()
		{
			Run(nameof(HostAndAbout));
		}

		static void HostAndAbout(Window w)
		{
			// The host's opener (xdg-open) and help viewer record what they are handed.
			string log = Path.GetTempFileName();
			string host = Programs.MakeFolder("xdg-open", "#!/bin/sh\necho \"$1\" >> " + log + "\n");
			System.Diagnostics.Process.Start("chmod", "+x " + host + "/xdg-open").WaitForExit();
			Environment.SetEnvironmentVariable("PATH", host + ":" + Environment.GetEnvironmentVariable("PATH"));
			Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", host + "/xdg-open");

			// Help ▸ Contents names the compiled help beside the program, whatever the working folder is; the results
			// panel's Home page link (its own Url and the panel's handler each open it) leaves the window open.
			string backup = Path.Combine(Programs.Out, "Backup");
			w.Click("mainMenu_file_openBackupFolder");
			w.Do(() => Environment.CurrentDirectory = Path.GetTempPath());
			w.Click("mainMenu_help_topic");
			w.Click("mainMenu_help_regexReference");
			w.Do(() => w.Form.Settings.RegexReferrer.ReplaceTextMenu.MenuItems.Cast<MenuItem>().SelectMany(item => item.MenuItems.OfType<RegexReferrer.OptionPageMenuItem>()).ToList().ForEach(item => item.PerformClick()));
			LinkLabel home = w.Get<LinkLabel>("grepResultListPanel.linkLabel_copyright");
			w.Do(() => typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(home, new object[] { new LinkLabelLinkClickedEventArgs(home.Links[0]) }));
			w.WaitFor(() => File.ReadAllLines(log).Length == 8);
			string plugins = Path.Combine(Programs.Out, "Plugins");
			Assert.Equal(new[] { backup, Path.Combine(Programs.Out, "Greplace.chm"), plugins + "/FileInfoPlugin.html", plugins + "/MediaInfoPlugin.html", plugins + "/StandardPlugin.html", "http://www.vendor.example/", "https://learn.microsoft.com/dotnet/standard/base-types/regular-expression-language-quick-reference" },
				File.ReadAllLines(log).Distinct().OrderBy(line => line, StringComparer.Ordinal));
			Assert.True(w.Do(() => w.Form.Visible));
			string help = File.ReadAllText(Path.Combine(Programs.Out, "Greplace.chm"), System.Text.Encoding.ASCII);
			Assert.True(help.StartsWith("ITSF") && help.Contains("/Greplace.html"));

			Directory.CreateDirectory(Path.Combine(backup, "old"));
			w.Click("mainMenu_file_clearBackupFiles");
			Assert.False(Directory.Exists(backup));

			Later(w, () => w.Get<MenuItem>("mainMenu_help_about").PerformClick());
			Form about = Dialog(w);
			Assert.StartsWith("3.5.1", w.Do(() => Field<Label>(about, "label_version").Text));
			Assert.Equal(Plugins.Assemblies.Select(assembly => Plugins.GetInformation(assembly).Name), w.Do(() => Field<ListView>(about, "listView_plugins").Items.Cast<ListViewItem>().Select(item => item.Text).ToArray()));
			Press(w, about, "OK");
			w.WaitFor(() => OpenForms().Length == 1);
		}

		static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
		}

		[Fact]
		public void LineCountsResizeTheBoxesAndLanguageRestartsTheWindowRememberingThem()
		{
			Run(nameof(ViewAndLanguage));
		}

		static void ViewAndLanguage(Window w)
		{
			Control grep = w.Get<Control>("settingPanel.comboBox_grepText"), replace = w.Get<Control>("settingPanel.comboBox_replaceText");
			w.Click("mainMenu_view_grepSettings_grepTextLineCount_1");
			int height = w.Do(() => grep.Height), top = w.Do(() => replace.Top);
			w.Click("mainMenu_view_grepSettings_grepTextLineCount_4");
			w.Click("mainMenu_view_grepSettings_replaceTextLineCount_2");
			w.Do(() =>
			{
				Assert.True(grep.Height > height);
				Assert.Equal(grep.Height - height, replace.Top - top);
				Assert.True(w.Get<MenuItem>("mainMenu_view_grepSettings_grepTextLineCount_4").Checked);
				Assert.Equal(2, w.Form.Settings.ReplaceTextLineCount);
			});

			// Language ▸ Japanese, Yes: the window opens again in Japanese (the menu marks the culture it starts in),
			// with the line counts kept.
			Restart(w, "mainMenu_culture_japanese", next =>
			{
				Assert.True(Field<MenuItem>(next, "mainMenu_culture_japanese").Checked);
				Assert.Equal(4, next.Settings.GrepTextLineCount);
				Assert.Equal(2, next.Settings.ReplaceTextLineCount);
				Assert.Equal("ja", CybeRix.Greplace.Application.Configuration.Culture);
			});
		}

		[Fact]
		public void ReferenceMenusInsertAndPresetsAreEditedAndKept()
		{
			Run(nameof(ReferenceMenus));
		}

		static void ReferenceMenus(Window w)
		{
			RegexReferrer referrer = w.Form.Settings.RegexReferrer;
			TextBox grep = w.Get<EditComboBox>("settingPanel.comboBox_grepText").TextBox;
			// Reading a menu the first time builds both, which is the window thread's work.
			ContextMenu grepMenu = w.Do(() => referrer.GrepTextMenu);
			w.Do(() => w.Form.Options.UseRegex = RegexMode.UseRegex);
			Show(w, () => Invoke(w.Form.Settings, "linkLabel_grepText_refer_LinkClicked"), grepMenu);
			w.Do(() =>
			{
				w.Form.Settings.GrepText = "abc";
				grep.Select(1, 1);
				Pick(Item(grepMenu, "Groups", "Group"));
				grep.Select(0, 0);
			});
			Show(w, () => Invoke(w.Form.Settings, "linkLabel_grepText_refer_LinkClicked"), grepMenu);
			w.Do(() => Pick(Item(grepMenu, "Character Classes", "Digit")));
			Assert.Equal("\\da(b)c", w.Do(() => w.Form.Settings.GrepText));
			Show(w, () => Invoke(w.Form.Settings, "linkLabel_replaceText_refer_LinkClicked"), referrer.ReplaceTextMenu);
			w.Do(() => Pick(Item(referrer.ReplaceTextMenu, "Substitutions", "Group 1")));
			Assert.Equal("$1", w.Do(() => w.Form.Settings.ReplaceText));

			// Presets ▸ Edit... lists the presets; Add... and Edit... open the editor, whose "!" links flag an empty field
			// or a bad pattern, which OK does not take.
			Show(w, () => Invoke(w.Form.Settings, "linkLabel_grepText_refer_LinkClicked"), grepMenu);
			IAsyncResult edited = Later(w, () => Pick(Item(grepMenu, "Presets", "Edit...")));
			Form presets = Dialog(w);
			ListView list = Field<ListView>(presets, "listView_regexList");
			foreach (string name in new[] { "Year", "Word" })
			{
				Later(w, Button(presets, "Add...").PerformClick);
				Form editor = Dialog(w, 3);
				Assert.True(w.Do(() => Field<Control>(editor, "linkLabel_name_validator").Visible && Field<Control>(editor, "linkLabel_regex_validator").Visible));
				w.Do(() => Field<TextBox>(editor, "textBox_name").Text = name);
				w.Do(() => Field<TextBox>(editor, "textBox_regex").Text = "(");
				Press(w, editor, "OK");
				Assert.True(w.Do(() => editor.Visible && Field<Control>(editor, "linkLabel_regex_validator").Visible));
				w.Do(() => Field<TextBox>(editor, "textBox_regex").Text = "\\w+");
				Assert.False(w.Do(() => Field<Control>(editor, "linkLabel_name_validator").Visible || Field<Control>(editor, "linkLabel_regex_validator").Visible));
				Press(w, editor, "OK");
				w.WaitFor(() => list.Items.Count == (name == "Year" ? 1 : 2));
			}
			w.Do(() => list.FocusedItem = list.Items[0]);
			Later(w, Button(presets, "Edit...").PerformClick);
			Form edit = Dialog(w, 3);
			w.Do(() => Field<TextBox>(edit, "textBox_regex").Text = "(19|20)\\d\\d");
			Press(w, edit, "OK");
			w.WaitFor(() => list.Items[0].SubItems[1].Text == "(19|20)\\d\\d");
			w.Do(() => list.FocusedItem = list.Items[1]);
			Press(w, presets, "Remove");
			Press(w, presets, "OK");
			w.WaitFor(() => edited.IsCompleted);

			Show(w, () => Invoke(w.Form.Settings, "linkLabel_grepText_refer_LinkClicked"), grepMenu);
			w.Do(() => Pick(Item(grepMenu, "Presets", "Year")));
			Assert.Equal("(19|20)\\d\\d", w.Do(() => w.Form.Settings.GrepText));

			// The presets survive a restart (Language ▸ English, Yes).
			Restart(w, "mainMenu_culture_english", next => Assert.Equal(new[] { "Year" }, next.Settings.RegexReferrer.GrepTextPreset.Select(preset => preset.Name)));
		}

		[Fact]
		public void OptionsAndValidatorsWork()
		{
			Run(nameof(OptionsAndValidators));
		}

		static void OptionsAndValidators(Window w)
		{
			object options = w.Form.Options, settings = w.Form.Settings;
			// Only regular expressions open the reference menus; the settings panel flags an empty or bad value, and its
			// "Error" link shows why in a balloon.
			w.Do(() => w.Get<ComboBox>("optionPanel.comboBox_useRegex").SelectedIndex = 0);
			Assert.False(w.Do(() => w.Get<Control>("settingPanel.linkLabel_grepText_refer").Enabled));
			w.Do(() =>
			{
				w.Get<ComboBox>("optionPanel.comboBox_useRegex").SelectedIndex = 2;
				w.Form.Settings.RootDirectory = "/no/such/folder";
				w.Form.Settings.FilePatterns = "";
				w.Form.Settings.GrepText = "(";
				w.Form.Settings.ReplaceText = "${";
			});
			Assert.True(w.Do(() => w.Get<Control>("settingPanel.linkLabel_grepText_refer").Enabled));
			foreach (string field in new[] { "directory", "filePatterns", "grepText", "replaceText" })
				Assert.True(w.Do(() => w.Get<Control>("settingPanel.linkLabel_" + field + "_validator").Visible), field);
			Assert.Equal("The folder does not exist.", Balloon(w, settings, "linkLabel_directory_validator"));

			// The encoding box flags a name no code page has; the code-page menu picks one.
			w.Do(() => w.Get<Control>("optionPanel.comboBox_defaultEncoding").Text = "no-such-encoding");
			w.Do(() => Invoke(options, "comboBox_defaultEncoding_Validating"));
			Assert.NotEmpty(Balloon(w, options, "linkLabel_defaultEncoding_validator"));
			ContextMenu codePages = w.Get<ContextMenu>("optionPanel.contextMenu_referEncoding");
			Show(w, () => Invoke(options, "linkLabel_defaultEncoding_refer_LinkClicked", w.Get<Control>("optionPanel.linkLabel_defaultEncoding_refer")), codePages);
			w.Do(() => Pick(Item(codePages, "Japanese (Shift-JIS)")));
			Assert.Equal("shift_jis", w.Do(() => w.Form.Options.DefaultEncoding.WebName));
			Assert.True(w.Do(() => w.Form.Options.ValidateDefaultEncoding()));

			// The encoding detectors' editor.
			IAsyncResult edited = Later(w, () => Invoke(options, "linkLabel_autoDetectEncoding_edit_LinkClicked"));
			Form detectors = Dialog(w);
			IAsyncResult added = Later(w, Button(detectors, "Add...").PerformClick);
			Form editor = Dialog(w, 3);
			w.Do(() => Field<TextBox>(editor, "textBox_name").Text = "utf-8");
			w.Do(() => Field<TextBox>(editor, "textBox_regex").Text = "charset=utf-8");
			Press(w, editor, "OK");
			w.WaitFor(() => added.IsCompleted);
			Press(w, detectors, "OK");
			w.WaitFor(() => edited.IsCompleted);
			Assert.Equal("charset=utf-8", w.Do(() => w.Form.Options.NamedEncodingDetectors.Last().Regex));

			// File names only, in the chosen folder only.
			string root = Programs.MakeFolder("alpha.txt", "alpha", "sub/alpha.txt", "alpha");
			w.Do(() =>
			{
				w.Form.Options.DefaultEncoding = System.Text.Encoding.UTF8;
				w.Form.Settings.RootDirectory = root;
				w.Form.Settings.FilePatterns = "*";
				w.Form.Settings.GrepText = "alpha";
				w.Form.Settings.ReplaceText = "";
				w.Get<ComboBox>("optionPanel.comboBox_grepTarget").SelectedIndex = 0;
				w.Get<CheckBox>("optionPanel.checkBox_recursive").Checked = false;
			});
			Later(w, () => w.Get<Button>("settingPanel.button_beginGrep").PerformClick());
			w.WaitFor(() => w.Form.GrepResultList.Items.Count > 0 && OpenForms().Length == 1);
			// The one file directly in the folder, found by its name only.
			ListViewItem[] found = w.Do(() => w.Form.GrepResultList.Items.Cast<ListViewItem>().ToArray());
			Assert.Equal(new[] { root + "/alpha.txt" }, found.Select(item => item.Tag).OfType<CybeRix.Greplace.GreppedDatas.GreppedFile>().Select(file => file.FullPathBeforeReplace));
			Assert.All(found.Where(item => item.Tag is CybeRix.Greplace.GreppedDatas.GreppedText), item => Assert.Equal("Name", item.Text));
		}

		/// <summary>Clicks the "Error" link and returns what its balloon says; then closes the balloon.</summary>
		static string Balloon(Window w, object panel, string link)
		{
			w.Do(() => Invoke(panel, link + "_LinkClicked", Field<Control>(panel, link)));
			BalloonHelp balloon = (BalloonHelp)Dialog(w);
			w.Do(balloon.Close);
			return balloon.Content;
		}

		[Fact]
		public void AssociateAndUninstallChangeTheRegistryWithoutAWindow()
		{
			// Mono keeps the machine's keys (HKEY_CLASSES_ROOT, HKEY_USERS) where MONO_REGISTRY_PATH names when a program starts.
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Programs.MakeFolder());
			try
			{
				Run(nameof(AssociateAndUninstall));
			}
			finally
			{
				Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", null);
			}
		}

		static void AssociateAndUninstall(Window w)
		{
			System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo("mono", "\"" + Programs.Out + "/Greplace.exe\" /associate:grs,folder");
			info.UseShellExecute = false;
			using (System.Diagnostics.Process associate = System.Diagnostics.Process.Start(info))
				Assert.True(associate.WaitForExit(60000) && associate.ExitCode == 0);
			Assert.Equal("grsfile", Registry.ClassesRoot.OpenSubKey(".grs").GetValue(null));
			Assert.True(File.Exists((string)Registry.ClassesRoot.OpenSubKey(@"grsfile\DefaultIcon").GetValue(null)));
			Assert.Equal("\"" + Programs.Out + "/Greplace.exe\" \"%1\"", Registry.ClassesRoot.OpenSubKey(@"grsfile\shell\open\command").GetValue(null));
			Assert.Contains("/root-directory:", (string)Registry.ClassesRoot.OpenSubKey(@"directory\shell\greplace\command").GetValue(null));

			// /uninstall removes them, and, when the question is answered Yes, every user's settings.
			Registry.Users.CreateSubKey(@"S-1-5-21-7\Software\CybeRix\Greplace").SetValue("x", "y");
			Exception end = null;
			Later(w, () =>
			{
				try { typeof(GreplaceApplication).GetMethod("ProcessCommandLine", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(GreplaceOption.Application, new object[] { "uninstall", "" }); }
				catch (TargetInvocationException e) { end = e.InnerException; }
			});
			Press(w, Dialog(w), "Yes");
			w.WaitFor(() => end != null);
			Assert.IsType<CanceledException>(end);
			Assert.Null(Registry.ClassesRoot.OpenSubKey(".grs") ?? Registry.ClassesRoot.OpenSubKey("grsfile") ?? Registry.ClassesRoot.OpenSubKey(@"directory\shell\greplace"));
			Assert.Null(Registry.Users.OpenSubKey(@"S-1-5-21-7\Software\CybeRix"));
		}

		/// <summary>
		/// Picks the language and answers Yes: the window closes and the program opens a new one. The check runs on
		/// it; then it is closed and the program ends, as the harness does with its own window, which it still holds.
		/// </summary>
		static void Restart(Window w, string language, Action<GreplaceMainForm> check)
		{
			// The new window is ready at its first idle time, as the harness waits for its own.
			GreplaceMainForm next = null;
			w.Do(() => System.Windows.Forms.Application.Idle += (sender, e) => next = GreplaceApplication.MainForm != w.Form ? GreplaceApplication.MainForm : null);
			Later(w, w.Get<MenuItem>(language).PerformClick);
			Press(w, Dialog(w), "Yes");
			for (int i = 0; i < 600 && next == null; i++)
				System.Threading.Thread.Sleep(100);
			try
			{
				next.Invoke(new Action(() => check(next)));
			}
			finally
			{
				next.BeginInvoke(new Action(next.Close));
			}
		}

		/// <summary>Clicks the link that shows the menu, and waits until it is shown.</summary>
		static void Show(Window w, Action link, Menu menu)
		{
			w.WaitFor(() => Popup(menu) == null);
			Later(w, link);
			w.WaitFor(() => Popup(menu) != null && Popup(menu).Visible);
		}

		/// <summary>Calls a handler of the control, as its event does.</summary>
		static void Invoke(object control, string handler, object sender = null)
		{
			control.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { sender, null });
		}

		/// <summary>The entry under the captions (the text before a tab, without the access key's &amp;).</summary>
		static MenuItem Item(Menu menu, params string[] captions)
		{
			foreach (string caption in captions)
				menu = menu.MenuItems.Cast<MenuItem>().First(item => item.Text.Replace("&", "").Split('\t')[0] == caption);
			return (MenuItem)menu;
		}

		/// <summary>Mono's window of a shown menu, which the menu's loop waits on.</summary>
		static Control Popup(Menu menu)
		{
			return (Control)typeof(Menu).GetField("Wnd", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(menu);
		}

		/// <summary>Picks an entry of a shown context menu as a click does: the menu closes and the entry acts.</summary>
		static void Pick(MenuItem item)
		{
			Popup(item.GetContextMenu()).Hide();
			item.PerformClick();
		}

		/// <summary>
		/// Runs an action that opens a modal dialog on the window's thread, without waiting for it. Its result completes
		/// when the action has returned: a dialog leaves the open forms before the loop that shows it ends, and the
		/// action goes on only after that.
		/// </summary>
		static IAsyncResult Later(Window w, Action action)
		{
			return w.Form.BeginInvoke(action);
		}

		static Form[] OpenForms()
		{
			return System.Windows.Forms.Application.OpenForms.Cast<Form>().ToArray();
		}

		/// <summary>Waits for the dialog opened over the window (or over the dialog already open) and returns it.</summary>
		static Form Dialog(Window w, int open = 2)
		{
			w.WaitFor(() => OpenForms().Length == open);
			return w.Do(() => OpenForms().Last());
		}

		static Button Button(Form dialog, string text)
		{
			return dialog.Controls.OfType<Button>().Single(button => button.Text.Replace("&", "") == text);
		}

		/// <summary>Presses the button with that text in the dialog.</summary>
		static void Press(Window w, Form dialog, string button)
		{
			w.Do(() => Button(dialog, button).PerformClick());
		}

		/// <summary>Opens Mono's file dialog and answers it: types the path into its file name box and presses Save or Open.</summary>
		static void Answer(Window w, Action open, string path)
		{
			IAsyncResult opened = Later(w, open);
			Form dialog = Dialog(w);
			w.Do(() => dialog.Controls.OfType<ComboBox>().Single(box => box.GetType() == typeof(ComboBox) && box.DropDownStyle == ComboBoxStyle.DropDown).Text = path);
			Press(w, dialog, w.Do(() => dialog.Controls.OfType<Button>().Any(b => b.Text == "Save") ? "Save" : "Open"));
			w.WaitFor(() => opened.IsCompleted);
		}
	}
}
