using System;
using System.IO;
using System.Text;
using Xunit;

namespace Greplace.Tests
{
	/// <summary>The console program's replace jobs (issue 3), run as a user runs them.</summary>
	/// <remarks>In the window collection: the window's Clear backup files empties the Backup folder these tests use.</remarks>
	[Collection("Window")]
	public class ConsoleReplaceTests
	{
		static string Read(string root, string path)
		{
			return File.ReadAllText(Path.Combine(root, path));
		}

		[Fact]
		public void PromptsNamesBeforeContentsAndKeepsOnlyAcceptedMatches()
		{
			string root = Programs.MakeFolder("cat.txt", "cat dog\ncat\ncat\n");
			// folder's files: y; the name: y, its match: empty (yes); the contents: y, line 1: y, line 2: n, line 3: ya.
			string[] answers = { "y", "y", "", "y", "y", "n", "ya" };
			var r = Programs.Creplace($"/root-directory:{root} /grep-text:cat /replace-text:cow /replace /format:Text", string.Join("\n", answers) + "\n");
			Assert.True(r.Out.IndexOf("Rename in") < r.Out.IndexOf("Replace in the contents"));
			Assert.Equal("cow dog\ncat\ncow\n", Read(root, "cow.txt"));
			Assert.Contains("/cat.txt(3,0): cat -> cow", r.Out);
			Assert.DoesNotContain("/cat.txt(2,0)", r.Out);

			root = Programs.MakeFolder("a.txt", "cat\n", "b.txt", "cat\n");
			r = Programs.Creplace($"/root-directory:{root} /grep-text:cat /replace-text:cow /replace /format:Text", "y\nna\n");
			Assert.Equal("cat\n", Read(root, "a.txt"));
			Assert.Equal("cat\n", Read(root, "b.txt"));
		}

		[Fact]
		public void SilentReplacesEveryMatch()
		{
			string root = Programs.MakeFolder("a.txt", "one two one\n", "sub/b.txt", "one\n");
			var r = Programs.Creplace($"/root-directory:{root} /grep-text:one /replace-text:1 /grep-target:Contents /recursive /replace /silent");
			Assert.Equal("", r.Error);
			Assert.Equal("1 two 1\n", Read(root, "a.txt"));
			Assert.Equal("1\n", Read(root, "sub/b.txt"));
		}

		[Fact]
		public void RegexReplaceTextTakesGroupsEscapesAndReportsMalformedText()
		{
			string root = Programs.MakeFolder("a.txt", "key=value\n");
			var r = Programs.Creplace($"/root-directory:{root} '/grep-text:(\\w+)=(?<v>\\w+)' '/replace-text:$<v>\\t$1$$' /use-regex:UseRegex /replace /silent");
			Assert.Equal("", r.Error);
			Assert.Equal("value\tkey$\n", Read(root, "a.txt"));
			// A '$' or '\' at the end stands for itself.
			Programs.Creplace($"/root-directory:{root} /grep-text:key '/replace-text:k$' /use-regex:UseRegex /replace /silent");
			r = Programs.Creplace($"/root-directory:{root} /grep-text:value '/replace-text:v\\' /use-regex:UseRegex /replace /silent");
			Assert.Equal("", r.Error);
			Assert.Equal("v\\\tk$$\n", Read(root, "a.txt"));

			r = Programs.Creplace($"/root-directory:{root} /grep-text:value '/replace-text:${{' /use-regex:UseRegex /replace /silent");
			Assert.StartsWith("The replace text \"${\" is not valid.(replace-text)", r.Error);
			r = Programs.Creplace($"/root-directory:{root} /grep-text:value '/replace-text:${{nothing:x}}' /use-regex:UseRegex /replace /silent");
			Assert.Contains("The evaluator \"nothing\" at 1 does not exist.", r.Error);
		}

		[Fact]
		public void RenamesNamesChildrenFirstAndAsksOnClashes()
		{
			string root = Programs.MakeFolder("old/old.txt", "x\n", "a_old.txt", "1\n", "a_new.txt", "2\n",
				"b_old.txt", "1\n", "b_new.txt", "2\n");
			var r = Programs.Creplace($"/root-directory:{root} /grep-text:old /replace-text:new /grep-target:Name /recursive /replace /silent");
			Assert.True(File.Exists(Path.Combine(root, "new/new.txt")), r.Out + r.Error);
			Assert.Equal("1\n", Read(root, "a_new.txt"));

			// A rename that the file system refuses, here for a name too long, is reported and the name stays.
			root = Programs.MakeFolder("e_old.txt", "1\n");
			r = Programs.Creplace($"/root-directory:{root} /grep-text:old /replace-text:{new string('n', 300)} /grep-target:Name /replace /silent");
			Assert.Contains("Move error", r.Error);
			Assert.True(File.Exists(Path.Combine(root, "e_old.txt")));

			// Each clash asks after the names were accepted with "ya": y overwrites, n skips, a aborts the whole replace.
			root = Programs.MakeFolder("a_old.txt", "1\n", "a_new.txt", "2\n");
			Programs.Creplace($"/root-directory:{root} /grep-text:old /replace-text:new /grep-target:Name /replace", "ya\ny\n");
			Assert.Equal("1\n", Read(root, "a_new.txt"));
			Assert.False(File.Exists(Path.Combine(root, "a_old.txt")));

			root = Programs.MakeFolder("b_old.txt", "1\n", "b_new.txt", "2\n");
			Programs.Creplace($"/root-directory:{root} /grep-text:old /replace-text:new /grep-target:Name /replace", "ya\nn\n");
			Assert.Equal("2\n", Read(root, "b_new.txt"));
			Assert.True(File.Exists(Path.Combine(root, "b_old.txt")));

			root = Programs.MakeFolder("d_old/x_old.txt", "1\n", "d_old/x_new.txt", "2\n");
			Programs.Creplace($"/root-directory:{root} /grep-text:old /replace-text:new /grep-target:Name /recursive /replace", "ya\na\n");
			Assert.True(File.Exists(Path.Combine(root, "d_old/x_old.txt")));
		}

		[Fact]
		public void AutoBackupCopiesOriginalsBesideTheProgram()
		{
			string root = Programs.MakeFolder("a.txt", "one\n");
			string backup = Path.Combine(Programs.Out, "Backup", Path.GetFileName(root));
			try
			{
				Programs.Creplace($"/root-directory:{root} /grep-text:one /replace-text:two /auto-backup /replace /silent");
				Assert.Equal("one\n", File.ReadAllText(Path.Combine(backup, "a.txt")));
				Programs.Creplace($"/root-directory:{root} /grep-text:two /replace-text:three /auto-backup /replace /silent");
				Assert.Equal("two\n", File.ReadAllText(Path.Combine(backup + " (2)", "a.txt")));
				Assert.Equal("three\n", Read(root, "a.txt"));
			}
			finally
			{
				foreach (string dir in new[] { backup, backup + " (2)" })
					if (Directory.Exists(dir)) Directory.Delete(dir, true);
			}
		}

		[Fact]
		public void ReadOnlyHiddenAndChangedFilesAskBeforeWriting()
		{
			string root = Programs.MakeFolder("ro.txt", "cat\n", ".hidden.txt", "cat\n");
			File.SetAttributes(Path.Combine(root, "ro.txt"), FileAttributes.ReadOnly);
			var r = Programs.Creplace($"/root-directory:{root} /grep-text:cat /replace-text:cow /grep-target:Contents /replace", "ya\nn\ny\n");
			Assert.Contains("is read-only. Overwrite it?", r.Out);
			Assert.Contains("is a hidden file. Overwrite it?", r.Out);
			Assert.Equal("cat\n", Read(root, "ro.txt"));
			Assert.Equal("cow\n", Read(root, ".hidden.txt"));

			root = Programs.MakeFolder("a.txt", "cat\n");
			using (var process = Programs.Start($"/root-directory:{root} /grep-text:cat /replace-text:cow /grep-target:Contents /replace"))
			{
				var output = new StringBuilder();
				while (!output.ToString().Contains("Replace in the files of"))
					output.Append((char)process.StandardOutput.Read());
				File.WriteAllText(Path.Combine(root, "a.txt"), "cat cat\n");
				File.SetLastWriteTime(Path.Combine(root, "a.txt"), DateTime.Now.AddMinutes(1));
				process.StandardInput.Write("ya\nn\n");
				process.StandardInput.Close();
				output.Append(process.StandardOutput.ReadToEnd());
				process.WaitForExit();
				Assert.Contains("has changed since the search. Overwrite it?", output.ToString());
				Assert.Equal("cat cat\n", Read(root, "a.txt"));
			}
		}
	}
}
