using System;
using System.IO;
using Xunit;

namespace Greplace.Tests
{
	/// <summary>The evaluator plug-ins (issue 4), called from a regex replace of the console program.</summary>
	public class PluginTests
	{
		/// <summary>Replaces grep with replace in box/a.txt under root, in regex mode and without asking.
		/// Mono splits the command line as a shell does, so the arguments hold no spaces or backslashes.</summary>
		static Programs.Result Replace(string root, string grep, string replace)
		{
			return Programs.Creplace($"/root-directory:{root} /recursive /file-patterns:a.txt /grep-target:Contents /grep-text:{grep} /replace-text:{replace} /use-regex:UseRegex /replace /silent");
		}

		static string TextOfA(string root)
		{
			return File.ReadAllText(Path.Combine(root, "box", "a.txt"));
		}

		[Fact]
		public void HelpListsEachPluginWithItsEvaluatorsAndSamples()
		{
			string help = Programs.Creplace("/?").Out;
			foreach (string text in new[] { "Standard Plug-in", "Arithmetic, number formats", "Calculation", "String conversion",
				"File Information Plug-in", "File information", "${file:version(fM.fm.fB.fP)}",
				"Media Information Plug-in", "Tags and properties", "${media:title}" })
				Assert.Contains(text, help);
			Assert.Matches(@"\n   Half-width katakana +\$\{string:katakana-narrow: \}\r?\n", help);
		}

		[Theory]
		// calc: brackets, hexadecimal, remainder, comparison, power before minus, minus from the left, a negated operand
		[InlineData("${calc:($2+3)*2}|${calc:0x10%$2=4}|${calc:2`3-1-1}|${calc:$2*-2}", "30|1|6|-24")]
		[InlineData("${format:#.00:$2}|${format:000:7}", "12.00|007")]
		[InlineData("${match:line}.${match:column}.${match:number}|${match:parent-name}|${match:parent-parent-name}", "2.2.0|a.txt|box")]
		[InlineData("${string:upper:$1}${string:lower:$1}${string:length:$1$2}|${string:widen-upper:$1}", "ABab4|ＡＢ")]
		// Malformed: division by zero, nothing to calculate, a name without parent-, no mode
		[InlineData("[${calc:1/0}|${calc:}|${match:name}|${string:$1}]", "[|||]")]
		public void StandardEvaluatorsGiveTheComputedText(string replace, string expected)
		{
			string root = Programs.MakeFolder("box/a.txt", "first\n- Ab=12\n");
			Programs.Result result = Replace(root, "([A-Za-z]+)=([0-9]+)", replace);
			Assert.Equal("", result.Error);
			Assert.Equal("first\n- " + expected + "\n", TextOfA(root));
		}

		[Fact]
		public void FormatWithoutColonStopsTheReplace()
		{
			string root = Programs.MakeFolder("box/a.txt", "12\n");
			Programs.Result result = Replace(root, "([0-9]+)", "${format:$1}");
			Assert.NotEqual("", result.Error);
			Assert.Equal("12\n", TextOfA(root));
		}

		[Fact]
		public void FileEvaluatorAnswersForTheFileItsFoldersAndAGivenPath()
		{
			string root = Programs.MakeFolder("box/a.txt", "@@@@@", "box/b.txt", "", "box/c.log", "", "box/d/e.txt", "", "old.dat", "");
			string old = Path.Combine(root, "old.dat");
			File.SetLastWriteTime(old, new DateTime(2001, 2, 3));
			File.SetLastAccessTime(old, new DateTime(2002, 3, 4));
			string dll = Path.Combine(Programs.Out, "CybeRix.Greplace.dll");
			Programs.Result result = Replace(root, "@+", "${file:name}|${file:size}|${file:path}|${file:parent-name}|${file:parent-parent-path}|" +
				"${file:parent-count(*.txt;*.log)}|${file:parent-count-file}|${file:parent-count-dir}|" +
				$"${{file:time-write(yyyy-MM-dd):{old}}}|${{file:time-access(yyyy):{old}}}|${{file:version(fM.fm.fB.fP):{dll}}}|" +
				$"[${{file:nothing}}|${{file:size:{root}}}|${{file:count:{old}}}]");
			Assert.Equal("", result.Error);
			// The version is Directory.Build.props' Version.
			Assert.Equal($"a.txt|5|{root}/box/a.txt|box|{root}|3|3|1|2001-02-03|2002|3.5.1.0|[||]", TextOfA(root));
		}
	}
}
