/*
 * Holds the input values for one run. LoadGrepSettings and SaveGrepSettings read and write these
 * values as an XML settings file, and SettingsToOption validates them into operation options.
 */
using System;
using System.Text;

namespace CybeRix.Greplace.V351
{
	/// <summary>
	/// 入力項目のパラメータです。
	/// </summary>
	public class GrepSettings
	{
		public int Version = 35;
		public string RootDirectory = string.Empty;
		public string FilePatterns = string.Empty;
		public string GrepText = string.Empty;
		public string ReplaceText = string.Empty;
		public RegexMode UseRegex = RegexMode.PlainText;
		public GrepTargets GrepTarget = GrepTargets.Both;
		public string DefaultEncoding = System.Text.Encoding.Default.WebName;
		public bool Recursive = true;
		public bool AutoBackup = true;
		public bool AutoDetectEncoding = false;
	}
}
