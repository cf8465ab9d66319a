/*
 * Each fact passes a scenario name and the window program's command line to Window.Run, and the
 * scenario method then runs in that child process against the real main window. Grep makes a
 * folder and searches it, and Rows reads the result list back as text. ReplaceAnswering presses
 * Replace and answers the confirm dialogs, and ClickRow moves the real pointer with xdotool.
 * Controls are touched on the window's thread, through w.Do or BeginInvoke.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Greplace.Tests
{
	/// <summary>Search and replace from the window (issue 6), run under Xvfb from the program's own start.</summary>
	[Collection("Window")]
	public class WindowGrepTests
	{
		/// <summary>
		/// Searches names and contents, recursively, over every file, read as UTF-8 with no
		/// detection. Plain adds plain-text matching for the replace tests.
		/// </summary>
		const string Options = " /grep-target:Both /recursive /file-patterns:* /default-encoding:utf-8 /detect-encoding:false";
		const string Plain = " /use-regex:PlainText" + Options;

		/// <summary>Types the folder into the root box and presses Search; returns when the progress dialogs have closed.</summary>
		static string Grep(Window w, params string[] pathsAndTexts)
		{
			string root = Programs.MakeFolder(pathsAndTexts);
			w.Do(() => w.Get<EditComboBox>("settingPanel.comboBox_directory").TextBox.Text = root);
			// Do waits for the click handler to return, so one open form then means no progress
			// dialog remains.
			w.Do(() => w.Get<Button>("settingPanel.button_beginGrep").PerformClick());
			Assert.Equal(1, w.Do(() => System.Windows.Forms.Application.OpenForms.Count));
			return root;
		}

		/// <summary>The list's rows as "name|old|new", line ends left out.</summary>
		static string[] Rows(Window w)
		{
			// The first cell is the item's own text, since SubItems includes it. Trimming \n lets
			// line rows compare without their line ends.
			return w.Do(() => w.Form.GrepResultList.Items.Cast<ListViewItem>()
				.Select(item => string.Join("|", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text.TrimEnd('\n'))))
				.ToArray());
		}

		static T Field<T>(object owner, string name)
		{
			// The loop ends only when a type in the chain declares the field, so callers must name
			// a private field that exists.
			for (Type type = owner.GetType(); ; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
				if (field != null) return (T)field.GetValue(owner);
			}
		}

		[Fact]
		public void GrepListsMatchesAndTypingPreviewsTheReplacement()
		{
			Window.Run(typeof(WindowGrepTests), nameof(GrepAndPreview), "/grep-text:c(a)t /replace-text:dog /use-regex:UseRegex" + Options);
		}

		static void GrepAndPreview(Window w)
		{
			string root = Grep(w, "a.txt", "one cat\ntwo\n", "sub/cat.txt", "cat\n");
			// Each folder and file gets a row before its matches. cat.txt has a row for its new
			// name and a Name row, and each match row holds line number, old line and new line.
			Assert.Equal(new[] { root + "|" + root + "|" + root, "a.txt|a.txt|a.txt", "001|one cat|one dog",
				"sub|sub|sub", "cat.txt|cat.txt|dog.txt", "Name|cat.txt|dog.txt", "001|cat|dog" }, Rows(w));
			w.WaitFor(() => w.Get<StatusBar>("statusBar").Text == "7 items, 0 selected, 7 checked; files: 2, lines: 3");

			// With $1 = "a" from c(a)t, d$1g gives dag. Typing alone updates the line row and the
			// new file name.
			w.Do(() => w.Get<EditComboBox>("settingPanel.comboBox_replaceText").TextBox.Text = "d$1g");
			w.WaitFor(() => w.Form.GrepResultList.Items[2].SubItems[2].Text == "one dag\n");
			Assert.Equal("dag.txt", w.Do(() => w.Form.GrepResultList.Items[4].SubItems[2].Text));
		}

		static Form Question()
		{
			return System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name.StartsWith("Confirm") && f.Visible);
		}

		/// <summary>
		/// Presses Replace and answers each confirm dialog with the button the answer picks from the dialog's
		/// file name; returns the dialogs and names asked about. The first question is read for a while, as a
		/// person does, so the window's one-second timer runs out meanwhile.
		/// </summary>
		static string[] ReplaceAnswering(Window w, Func<string, string> answer)
		{
			var asked = new System.Collections.Generic.List<string>();
			bool done = false;
			// BeginInvoke, not Do: the handler shows modal dialogs and returns only when the
			// replace ends, so the test thread must stay free to answer them. done marks that
			// return.
			w.Form.BeginInvoke(new Action(() => { w.Get<Button>("settingPanel.button_beginReplace").PerformClick(); done = true; }));
			w.WaitFor(() => done || Question() != null);
			Thread.Sleep(1500);
			// Each poll answers at most one dialog. The wait ends only after the handler has
			// returned, within WaitFor's default 60 seconds.
			w.WaitFor(() =>
			{
				Form dialog = Question();
				if (dialog != null)
				{
					// A ConfirmReplaceDialog is named by its newPath field and any other dialog by
					// filePath. The answer maps that name to a button field.
					string name = Path.GetFileName(Field<string>(dialog, dialog is CybeRix.Greplace.ConfirmDialogs.ConfirmReplaceDialog ? "newPath" : "filePath"));
					asked.Add(dialog.Name + " " + name);
					Field<Button>(dialog, answer(name)).PerformClick();
				}
				return done;
			});
			return asked.ToArray();
		}

		[Fact]
		public void ReplaceWritesCheckedRowsKeepsBackupsAndDropsReplacedRows()
		{
			Window.Run(typeof(WindowGrepTests), nameof(Replace), "/grep-text:cat /replace-text:dog /auto-backup" + Plain);
		}

		static void Replace(Window w)
		{
			string root = Grep(w, "a.txt", "cat\ncat\n", "cat.txt", "x\n", "cat/x.txt", "1\n", "dog/y.txt", "2\n");
			// Backups go beside the program, under Backup and the test folder's own name, so
			// finally removes them.
			string backup = Path.Combine(Programs.Out, "Backup", Path.GetFileName(root));
			try
			{
				w.Do(() => w.Form.GrepResultList.Items.Cast<ListViewItem>().First(item => item.Text == "002").Checked = false);
				// The folder cat clashes with dog, which is kept in the backup.
				Assert.Equal(new[] { "ConfirmReplaceDirectoryDialog cat" }, ReplaceAnswering(w, name => "button_yes"));
				Assert.Equal("dog\ncat\n", File.ReadAllText(Path.Combine(root, "a.txt")));
				Assert.Equal("x\n", File.ReadAllText(Path.Combine(root, "dog.txt")));
				Assert.False(File.Exists(Path.Combine(root, "cat.txt")));
				Assert.Equal("cat\ncat\n", File.ReadAllText(Path.Combine(backup, "a.txt")));
				Assert.Equal("x\n", File.ReadAllText(Path.Combine(backup, "cat.txt")));
				// The folder cat became dog holding x.txt, while the earlier dog/y.txt is kept
				// only in the backup.
				Assert.True(File.Exists(Path.Combine(root, "dog/x.txt")));
				Assert.True(File.Exists(Path.Combine(backup, "dog/y.txt")));
				// Replaced rows leave the list; the unchecked 002 row stays, with its folder and
				// file rows.
				Assert.Equal(new[] { root + "|" + root + "|" + root, "a.txt|a.txt|a.txt", "002|cat|dog" }, Rows(w));
			}
			finally
			{
				Directory.Delete(backup, true);
			}
		}

		[Fact]
		public void ClashesAndProtectedFilesAskBeforeReplacing()
		{
			Window.Run(typeof(WindowGrepTests), nameof(Clashes), "/grep-text:old /replace-text:new /auto-backup:false" + Plain);
		}

		static void Clashes(Window w)
		{
			// Each *_old name clashes with an existing *_new once old becomes new. e.old turns
			// into e.new, changing the extension, and d_old clashes as a folder.
			string root = Grep(w, "a_old.txt", "1\n", "a_new.txt", "2\n", "b_old.txt", "1\n", "b_new.txt", "2\n", "c_old.txt", "1\n", "c_new.txt", "2\n",
				"d_old/x.txt", "1\n", "d_new/y.txt", "2\n", "e.old", "1\n", "e.new", "2\n", "ro.txt", "old\n", ".h.txt", "old\n", "u.txt", "old\n");
			Func<string, string> read = name => File.ReadAllText(Path.Combine(root, name));
			File.SetAttributes(Path.Combine(root, "ro.txt"), FileAttributes.ReadOnly);
			File.WriteAllText(Path.Combine(root, "u.txt"), "old old\n");
			// u.txt is changed after the search and given a later write time, which draws the
			// updated-file question.
			File.SetLastWriteTime(Path.Combine(root, "u.txt"), DateTime.Now.AddMinutes(1));

			// Replace a, skip b, add a number for c and e, whose extension changes; the folder is replaced; ro is overwritten, .h and u skipped.
			string[] asked = ReplaceAnswering(w, name => name.StartsWith("a") || name.StartsWith("d") ? "button_yes" : name.StartsWith("b") ? "button_no"
				: name.StartsWith("c") || name.StartsWith("e") ? "button_addNumber" : name == "ro.txt" ? "button_no" : "button_yes");
			// Sorted before comparing, so the order of the questions does not matter.
			Assert.Equal(new[] { "ConfirmOverwriteHiddenDialog .h.txt", "ConfirmOverwriteReadonlyDialog ro.txt", "ConfirmOverwriteUpdatedDialog u.txt",
				"ConfirmReplaceDirectoryDialog d_old", "ConfirmReplaceFileDialog a_old.txt", "ConfirmReplaceFileDialog b_old.txt", "ConfirmReplaceFileDialog c_old.txt", "ConfirmReplaceFileDialog e.old" }, asked.OrderBy(s => s).ToArray());
			Assert.Equal("1\n", read("a_new.txt"));
			Assert.Equal("2\n", read("b_new.txt"));
			Assert.Equal("2\n", read("c_new.txt"));
			// Add number keeps both files, putting (2) before the extension, as in c_new (2).txt
			// and e (2).new.
			Assert.Equal("1\n", read("c_new (2).txt"));
			Assert.Equal("1\n", read("e (2).new"));
			Assert.Equal(new[] { "x.txt" }, Directory.GetFiles(Path.Combine(root, "d_new")).Select(Path.GetFileName));
			Assert.Equal("new\n", read("ro.txt"));
			Assert.Equal("old\n", read(".h.txt"));
			Assert.Equal("old old\n", read("u.txt"));

			// Asked again about what was skipped, Cancel stops at the first question.
			asked = ReplaceAnswering(w, name => "button_cancel");
			Assert.Single(asked);
			Assert.True(File.Exists(Path.Combine(root, "b_old.txt")));
			Assert.Equal("old\n", read(".h.txt"));
			Assert.Equal("old old\n", read("u.txt"));
		}

		/// <summary>Moves the pointer over the list's row and presses the mouse buttons, as xdotool names them.</summary>
		static void ClickRow(Window w, int row, string buttons)
		{
			Point point = w.Do(() =>
			{
				Rectangle bounds = w.Form.GrepResultList.Items[row].Bounds;
				// 40 pixels into the row at half its height, turned into screen coordinates on the
				// window's thread for xdotool.
				return w.Form.GrepResultList.PointToScreen(new Point(bounds.X + 40, bounds.Y + bounds.Height / 2));
			});
			Process.Start("xdotool", "mousemove " + point.X + " " + point.Y + " " + buttons).WaitForExit();
		}

		[Fact]
		public void RowMenuCopiesTextsAndBalloonShowsTheMatchInItsLine()
		{
			Window.Run(typeof(WindowGrepTests), nameof(MenuAndBalloon), "/grep-text:cat /replace-text:dog" + Plain);
		}

		static void MenuAndBalloon(Window w)
		{
			Grep(w, "a.txt", "one cat cat\n");
			// Row 3 is the second match in the one line. Button 1, then button 3, opens its menu.
			ClickRow(w, 3, "click 1 click 3");
			w.WaitFor(() => w.Form.GrepResultList.ContextMenu != null && w.Form.GrepResultList.ContextMenu.MenuItems.Count > 0);
			// Each copy item is clicked in turn and the clipboard read right after. That gives the
			// match, its line, the replacement, and the line with only this match replaced.
			string[] copied = w.Do(() => w.Form.GrepResultList.ContextMenu.MenuItems[0].MenuItems.Cast<MenuItem>()
				.Select(item => { item.PerformClick(); return Clipboard.GetText(); }).ToArray());
			Assert.Equal(new[] { "cat", "one cat cat\n", "dog", "one cat dog\n" }, copied);

			// A click elsewhere closes the menu; a middle click on the row opens its balloon.
			Process.Start("xdotool", "mousemove 5 5 click 1").WaitForExit();
			ClickRow(w, 3, "click 2");
			w.WaitFor(() => System.Windows.Forms.Application.OpenForms.Cast<Form>().Any(f => f is CybeRix.Greplace.GrepResultBalloon));
			Form balloon = w.Do(() => System.Windows.Forms.Application.OpenForms.Cast<Form>().First(f => f is CybeRix.Greplace.GrepResultBalloon));
			Assert.Equal("a.txt", w.Do(() => Field<Label>(balloon, "label_fileName").Text));
			Assert.Equal("one cat cat\n", w.Do(() => Field<RichTextBox>(balloon, "richTextBox_beforeReplace").Text));
			Assert.Equal("one cat dog\n", w.Do(() => Field<RichTextBox>(balloon, "richTextBox_afterReplace").Text));
		}
	}
}
