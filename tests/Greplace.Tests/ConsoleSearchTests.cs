/*
 * Runs the console program as a child process through Programs.Creplace and checks what it writes
 * to standard output, standard error or an output file. Each run gets its input from options,
 * piped answers or a settings file. Each test builds its own folder under the temporary folder, so
 * tests share no files.
 */
using System.IO;
using System.Text;
using Xunit;

namespace Greplace.Tests
{
	/// <summary>The console program's search jobs (issue 2), run as a user runs them.</summary>
	public class ConsoleSearchTests
	{
		static string Tree()
		{
			// Five files at the top and one in sub. Only a.txt and c.md at the top hold hello in
			// their text, while hello.log holds it only in its name.
			return Programs.MakeFolder("a.txt", "hello world\nsay hello\n", "b.cs", "no match\n", "c.md", "hello\n",
				"sub/d.txt", "hello there\n", "hello.log", "x\n");
		}

		[Fact]
		public void SearchesByOptionsAndFormatsToStandardOutputOrFile()
		{
			string root = Tree();
			// This search is not recursive, so sub/d.txt is never read. c.md fits no pattern, and
			// b.cs fits one but holds no hello.
			var r = Programs.Creplace($"/root-directory:{root} /file-patterns:*.txt;*.cs;a* /grep-text:hello /format:Text");
			Assert.Equal("", r.Error);
			// a.txt fits two patterns and is listed once.
			Assert.Equal(r.Out.IndexOf(root + "/a.txt(1,0): hello -> "), r.Out.LastIndexOf(root + "/a.txt(1,0): hello -> "));
			Assert.Contains(root + "/a.txt(1,0): hello -> ", r.Out);
			Assert.Contains(root + "/a.txt(2,4): hello -> ", r.Out);
			Assert.DoesNotContain("c.md", r.Out);
			Assert.DoesNotContain("sub/d.txt", r.Out);

			string output = Path.Combine(root, "result.txt");
			// A regex over names only, recursive: hel+o fits just hello.log's name, which prints
			// as (name 0). The result goes to the output file, leaving standard output empty.
			r = Programs.Creplace($"/root-directory:{root} /file-patterns:*.* /grep-text:hel+o /use-regex:UseRegex /recursive /grep-target:Name /format:Text /output:{output}");
			Assert.Equal("", r.Out.Trim());
			string written = File.ReadAllText(output);
			Assert.Contains(root + "/hello.log (name 0): hello -> ", written);
			Assert.DoesNotContain("(1,", written);
		}

		[Fact]
		public void RegexMatchesTakeTheLineTheyStartOn()
		{
			// A match over two lines, one on the line after it, and an empty one at the end of the text.
			string root = Programs.MakeFolder("a.txt", "a\nb\nc\n");
			var r = Programs.Creplace($"/root-directory:{root} '/grep-text:a\\nb|c|\\z' /use-regex:UseRegex /grep-target:Contents /format:Text");
			Assert.Equal("", r.Error);
			Assert.Contains(root + "/a.txt(3,0): c -> ", r.Out);
			Assert.Contains(root + "/a.txt(4,0):  -> ", r.Out);
		}

		[Fact]
		public void EscapeModeAndRecursiveContents()
		{
			string root = Programs.MakeFolder("a.txt", "one\ttwo\n", "sub/b.txt", "one\ttwo\n");
			// Escape mode turns \t into a tab without regex rules, and /recursive reaches
			// sub/b.txt.
			var r = Programs.Creplace($"/root-directory:{root} '/grep-text:one\\ttwo' /use-regex:UseEscape /grep-target:Contents /recursive /format:Text");
			Assert.Contains(root + "/a.txt(1,0): one\ttwo -> ", r.Out);
			Assert.Contains(root + "/sub/b.txt(1,0): one\ttwo -> ", r.Out);
		}

		[Fact]
		public void InteractiveAsksEachSettingAndAsksAgainOnBadAnswers()
		{
			string root = Tree();
			// One answer per line, in the order the program asks. The missing folder, the unknown
			// encoding and the unknown format are each followed by the answer accepted when the
			// program asks again.
			string answers = string.Join("\n", root + "/missing", root, "*.txt", "", "hello", "", "c", "no-such-encoding", "utf-8", "", "", "", "no-such-format", "Text", "") + "\n";
			var r = Programs.Creplace("", answers);
			Assert.Contains($"The folder \"{root}/missing\" does not exist.", r.Out);
			Assert.Contains("\"no-such-encoding\" is not a known encoding.", r.Out);
			Assert.Contains("The result format \"no-such-format\" cannot be loaded.", r.Out);
			Assert.Contains(root + "/a.txt(2,4): hello -> ", r.Out);
			Assert.DoesNotContain("sub/d.txt", r.Out);
		}

		[Fact]
		public void HelpPrintsUsage()
		{
			var r = Programs.Creplace("/?");
			Assert.Contains("/root-directory:FOLDER", r.Out);
			Assert.Contains("/detect-encoding", r.Out);
		}

		[Fact]
		public void SettingsFileSuppliesSettingsAndBadValuesAreNamed()
		{
			string root = Tree();
			File.WriteAllText(Path.Combine(root, "s.grs"), "<GrepSettings><RootDirectory>" + root +
				"</RootDirectory><FilePatterns>*.md</FilePatterns><GrepText>hello</GrepText><Recursive>false</Recursive></GrepSettings>");
			// s.grs is found through the working directory root. Its *.md pattern and Recursive
			// false leave only c.md.
			var r = Programs.Creplace("s.grs /format:Text", "", root);
			Assert.Contains(root + "/c.md(1,0): hello -> ", r.Out);
			Assert.DoesNotContain("a.txt", r.Out);

			// A bad value goes to standard error, followed by the option's name in brackets.
			r = Programs.Creplace($"/root-directory:{root} /grep-text:x /grep-target:Everything");
			Assert.StartsWith("\"Everything\" is not a search target (Name, Contents or Both).(grep-target)", r.Error);
			r = Programs.Creplace($"/root-directory:{root}/missing /grep-text:x");
			Assert.StartsWith($"The root folder \"{root}/missing\" does not exist.(root-directory)", r.Error);
			r = Programs.Creplace($"/root-directory:{root} /grep-text:( /use-regex:UseRegex");
			Assert.StartsWith("The search text \"(\" is not valid.(grep-text)", r.Error);
		}

		[Fact]
		public void ReadsTheDefaultOrTheDeclaredEncoding()
		{
			Encoding sjis = Encoding.GetEncoding("shift_jis");
			string root = Programs.MakeFolder();
			File.WriteAllBytes(Path.Combine(root, "plain.txt"), sjis.GetBytes("日本語テキスト\n"));
			File.WriteAllBytes(Path.Combine(root, "doc.xml"), sjis.GetBytes("<?xml version=\"1.0\" encoding=\"shift_jis\"?>\n<a>日本語</a>\n"));

			var r = Programs.Creplace($"/root-directory:{root} /grep-text:日本語 /default-encoding:shift_jis /format:Text");
			Assert.Contains("plain.txt(1,0): 日本語", r.Out);
			Assert.Contains("doc.xml(2,3): 日本語", r.Out);

			// With UTF-8 as the default, plain.txt's Shift JIS bytes no longer read as the search
			// text, while detection honours the encoding doc.xml declares.
			r = Programs.Creplace($"/root-directory:{root} /grep-text:日本語 /default-encoding:utf-8 /detect-encoding /format:Text");
			Assert.DoesNotContain("plain.txt", r.Out);
			Assert.Contains("doc.xml(2,3): 日本語", r.Out);
		}
	}
}
