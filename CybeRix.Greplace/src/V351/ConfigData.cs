/*
 * The current configuration schema. Every LoadConfiguration path produces it, whichever version
 * was on disk, and SaveConfiguration writes it back. It holds the input histories, option values,
 * encoding detectors as name/pattern pairs, window and display settings, and the last-used input
 * values. The constructor supplies the defaults used when no configuration can be read and for any
 * field that an older schema lacks.
 */
using System;
using System.Globalization;
using System.Text;

namespace CybeRix.Greplace.V351
{
	public class ConfigData
	{
		public string[] RootDirectoryHistory;
		public string[] FilePatternsHistory;
		public string[] GrepTextHistory;
		public string[] ReplaceTextHistory;
		public RegexMode UseRegex;
		public GrepTargets GrepTarget;
		public string DefaultEncoding;
		public bool Recursive;
		public bool AutoBackup;
		public bool AutoDetectEncoding;
		public string[][] EncodingDetectors;
		public string[][] GrepTextPreset;
		public string[][] ReplaceTextPreset;
		public System.Drawing.Rectangle WindowBounds;
		public System.Windows.Forms.FormWindowState WindowState;
		public string Culture;
		public int GrepTextLineCount;
		public int ReplaceTextLineCount;
		public bool ShowBehindText;
		public bool ShowAheadText;
		/// <summary>
		/// The last-used inputs that ConfigurationToSettings copies into a new GrepSettings. Older
		/// schemas lacked them, so on conversion they are filled from the first entry of each
		/// history.
		/// </summary>
		public string LastRootDirectory;
		public string LastFilePatterns;
		public string LastGrepText;
		public string LastReplaceText;
		public ConfigData()
		{
			this.RootDirectoryHistory       = new string[0];
			this.FilePatternsHistory        = new string[0];
			this.GrepTextHistory            = new string[0];
			this.ReplaceTextHistory         = new string[0];
			this.UseRegex                   = RegexMode.PlainText;
			this.GrepTarget                 = GrepTargets.Both;
			this.DefaultEncoding            = Encoding.Default.WebName;
			this.Recursive                  = true;
			this.AutoBackup                 = true;
			this.AutoDetectEncoding         = false;
			// Default detectors stored as name/pattern pairs. SettingsToOption compiles them only
			// when automatic encoding detection is on.
			this.EncodingDetectors          = new string[2][]{new string[]{"XML", @"(?<=\<\?xml[^\<\>]+encoding\s*\=\s*[\""\'])[\-_0-9a-zA-Z]+(?=[\""\'])"}, new string[]{"HTML", @"(?i:(?<=\<html[^\>]*\>.*?\<head[^\>]*\>.*?\<meta\s+http\-equiv\s*\=\s*[\""\']Content\-Type[\""\']\s+content\s*\=\s*[\""\'][^;]+;\s*charset\s*\=\s*)[\-_0-9a-zA-Z]+(?=[\""\']))"}};
			this.GrepTextPreset             = new string[0][];
			this.ReplaceTextPreset          = new string[0][];
			this.WindowBounds               = System.Drawing.Rectangle.Empty;
			this.WindowState                = System.Windows.Forms.FormWindowState.Normal;
			this.Culture                    = CultureInfo.CurrentCulture.Name;
			this.GrepTextLineCount          = 3;
			this.ReplaceTextLineCount       = 3;
			this.ShowBehindText             = true;
			this.ShowAheadText              = true;
			// By default the root directory is the user's Documents folder and the file pattern
			// matches every file.
			this.LastRootDirectory          = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
			this.LastFilePatterns           = "*.*";
			this.LastGrepText               = string.Empty;
			this.LastReplaceText            = string.Empty;
		}
	}
}
