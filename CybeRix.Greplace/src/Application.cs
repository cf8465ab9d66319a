/*
 * Keeps the program's shared static state (the saved configuration, the current input values and
 * the raw command-line values) and turns that state into options for a search or replace run.
 * LoadConfiguration reads a version record, loads the matching older or current schema and
 * converts it into a V351.ConfigData. ConfigurationToSettings then builds a new GrepSettings from
 * the last-used values, and command-line options or an XML settings file can later overwrite
 * single fields or the whole object. SettingsToOption has to run with false before it runs with
 * true: the search pass validates the input and creates GreplaceOption.GrepRoot, and the replace
 * pass reads GrepRoot to name its backup folder. Invalid input is reported as
 * InvalidFieldException, whose name is the option name of the field at fault, such as "grep-text".
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Specialized;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Serialization;
using CybeRix.Greplace.GreppedDatas;
using CybeRix.Greplace.Replacers;
using CybeRix.Greplace.Evaluators;

namespace CybeRix.Greplace
{
	/// <summary>
	/// 警告処理で入力項目のエラーが発生した際に呼び出される例外です。
	/// </summary>
	public class InvalidFieldException : Exception
	{
		#region Constructors
		/// <summary>
		/// メッセージを指定して新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="message">例外の説明です。</param>
		public InvalidFieldException(string message) : base(message) {}
		/// <summary>
		/// メッセージと内部の例外を指定して新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="message">例外の説明です。</param>
		/// <param name="inner">内部の例外です。</param>
		public InvalidFieldException(string message, Exception inner) : base(message, inner) {}
		/// <summary>
		/// メッセージとパラメータ名を指定して新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="message">例外の説明です。</param>
		/// <param name="name">例外の原因のパラメータ名です。</param>
		public InvalidFieldException(string message, string name) : base(message) { Name = name; }
		/// <summary>
		/// メッセージとパラメータ名と内部の例外を指定して新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="message">例外の説明です。</param>
		/// <param name="name">例外の原因のパラメータ名です。</param>
		/// <param name="inner">内部の例外です。</param>
		public InvalidFieldException(string message, string name, Exception inner) : base(message, inner) { Name = name; }
		#endregion
		#region Public Fields
		/// <summary>
		/// 項目の名前を取得または設定します。
		/// </summary>
		public string Name = string.Empty;
		#endregion
	}

	/// <summary>
	/// 置換アプリケーションの抽象クラスです。
	/// </summary>
	public abstract partial class Application
	{
		#region Static Fields
		/// <summary>
		/// 既定の正規表現オプションです。
		/// </summary>
		public const RegexOptions DefaultRegexOption = RegexOptions.Multiline | RegexOptions.Compiled | RegexOptions.Singleline;
		/// <summary>
		/// バックアップを保存するディレクトリです。
		/// </summary>
		public static readonly string BackupDirectory = Path.Combine(System.Windows.Forms.Application.StartupPath, "Backup");
		#endregion

		#region Static Properties

		/// <summary>
		/// Shared through the static Configuration property. Each loader below swaps in a new
		/// instance rather than editing the current one, and SaveConfiguration writes whichever
		/// instance is current.
		/// </summary>
		private static V351.ConfigData configuration = new V351.ConfigData();
		/// <summary>
		/// コンフィグデータを取得または設定します。
		/// </summary>
		public static V351.ConfigData Configuration
		{
			get { return configuration; }
			set { configuration = value; }
		}

		#endregion

		#region Static Methods
		/// <summary>
		/// コンフィグを読み込みます。
		/// </summary>
		public static void LoadConfiguration()
		{
			// GetConfigVersion returns 30 whenever the version record can't be read, so a file
			// without a record is treated as the 3.0 schema. Any number not listed here, for
			// example 36, goes to LoadConfig, which reads the current 3.51 schema.
			switch (GetConfigVersion())
			{
			default:   LoadConfig();   break;
			case 30:   LoadConfig30(); break;
			case 34:   LoadConfig34(); break;
			case 35:   LoadConfig35(); break;
			case 351:  LoadConfig351(); break;
			}
		}
		/// <summary>
		/// コンフィグのバージョンを取得します。
		/// </summary>
		private static int GetConfigVersion()
		{
			// Serializer exceptions are swallowed, and a result of another type becomes null
			// through the as cast. Both cases end in the 3.0 fallback below.
			ConfigVersion cfgver = null;
			try
			{
				ConfigSerializer serializer = new ConfigSerializer();
				cfgver = serializer.Deserialize(typeof(ConfigVersion)) as ConfigVersion;
			}
			catch {}
			if (cfgver == null)
			{
				return 30;
			}
			else
			{
				return cfgver.Version;
			}
		}
		/// <summary>
		/// 3.0のコンフィグを読み込みます。
		/// </summary>
		private static void LoadConfig30()
		{
			V30.ConfigData cfg30 = null;
			try
			{
				ConfigSerializer serializer = new ConfigSerializer();
				cfg30 = serializer.Deserialize(typeof(V30.ConfigData)) as V30.ConfigData;
			}
			catch {}
			if (cfg30 == null)
			{
				// If the 3.0 schema can't be read either, the current-schema loader runs, and it
				// falls back to a new V351.ConfigData. A missing or unreadable file therefore ends
				// in default settings.
				LoadConfig();
			}
			else
			{
				// Fields that the 3.0 schema lacks (window bounds and state, presets, culture,
				// line counts and the two view flags) keep the V351 constructor defaults.
				configuration = new V351.ConfigData();
				Configuration.RootDirectoryHistory = cfg30.RootDirectoryHistory;
				Configuration.FilePatternsHistory = cfg30.FilePatternsHistory;
				Configuration.GrepTextHistory = cfg30.GrepTextHistory;
				Configuration.ReplaceTextHistory = cfg30.ReplaceTextHistory;
				Configuration.UseRegex = cfg30.UseRegex;
				Configuration.GrepTarget = cfg30.GrepTarget;
				Configuration.DefaultEncoding = cfg30.DefaultEncoding;
				Configuration.Recursive = cfg30.Recursive;
				Configuration.AutoBackup = cfg30.AutoBackup;
				Configuration.AutoDetectEncoding = cfg30.AutoDetectEncoding;
				// 3.0 stored detector patterns without names. Each one becomes a pair with an
				// empty name at index 0 and the pattern at index 1, which is the layout
				// NamedRegex.FromArray reads.
				Configuration.EncodingDetectors = new string[cfg30.EncodingDetectorTexts.Length][];
				for (int i=0; i<cfg30.EncodingDetectorTexts.Length; i++)
				{
					Configuration.EncodingDetectors[i] = new string[2]{"", cfg30.EncodingDetectorTexts[i]};
				}
				// Each last-used value is taken from the first history entry. When a history is
				// empty, the V351 default stays: the Documents folder, "*.*", or empty text.
				if (cfg30.RootDirectoryHistory.Length >= 1)
				{
					Configuration.LastRootDirectory = cfg30.RootDirectoryHistory[0];
				}
				if (cfg30.FilePatternsHistory.Length >= 1)
				{
					Configuration.LastFilePatterns = cfg30.FilePatternsHistory[0];
				}
				if (cfg30.GrepTextHistory.Length >= 1)
				{
					Configuration.LastGrepText = cfg30.GrepTextHistory[0];
				}
				if (cfg30.ReplaceTextHistory.Length >= 1)
				{
					Configuration.LastReplaceText = cfg30.ReplaceTextHistory[0];
				}
			}
		}
		/// <summary>
		/// 3.4のコンフィグを読み込みます。
		/// </summary>
		private static void LoadConfig34()
		{
			V34.ConfigData config = null;
			try
			{
				ConfigSerializer serializer = new ConfigSerializer();
				config = serializer.Deserialize(typeof(V34.ConfigData)) as V34.ConfigData;
			}
			catch {}
			// Unlike the 3.0 path, a failed read does not fall through to another schema. The 3.4
			// constructor defaults are converted instead.
			if (config == null)
			{
				config = new V34.ConfigData();
			}
			configuration = new V351.ConfigData();
			Configuration.RootDirectoryHistory = config.RootDirectoryHistory;
			Configuration.FilePatternsHistory = config.FilePatternsHistory;
			Configuration.GrepTextHistory = config.GrepTextHistory;
			Configuration.ReplaceTextHistory = config.ReplaceTextHistory;
			Configuration.UseRegex = config.UseRegex;
			Configuration.GrepTarget = config.GrepTarget;
			Configuration.DefaultEncoding = config.DefaultEncoding;
			Configuration.Recursive = config.Recursive;
			Configuration.AutoBackup = config.AutoBackup;
			Configuration.AutoDetectEncoding = config.AutoDetectEncoding;
			Configuration.EncodingDetectors = config.EncodingDetectors;
			Configuration.WindowBounds = config.WindowBounds;
			Configuration.WindowState = config.WindowState;
			// 3.4 stored no culture, so the current culture's name is used, for example "ja-JP".
			Configuration.Culture = CultureInfo.CurrentCulture.Name;
			if (config.RootDirectoryHistory.Length >= 1)
			{
				Configuration.LastRootDirectory = config.RootDirectoryHistory[0];
			}
			if (config.FilePatternsHistory.Length >= 1)
			{
				Configuration.LastFilePatterns = config.FilePatternsHistory[0];
			}
			if (config.GrepTextHistory.Length >= 1)
			{
				Configuration.LastGrepText = config.GrepTextHistory[0];
			}
			if (config.ReplaceTextHistory.Length >= 1)
			{
				Configuration.LastReplaceText = config.ReplaceTextHistory[0];
			}
		}
		/// <summary>
		/// Reads the 3.5 schema; every setting it holds is copied.
		/// </summary>
		private static void LoadConfig35()
		{
			V35.ConfigData config = null;
			try
			{
				ConfigSerializer serializer = new ConfigSerializer();
				config = serializer.Deserialize(typeof(V35.ConfigData)) as V35.ConfigData;
			}
			catch {}
			if (config == null)
			{
				config = new V35.ConfigData();
			}
			configuration = new V351.ConfigData();
			Configuration.RootDirectoryHistory = config.RootDirectoryHistory;
			Configuration.FilePatternsHistory = config.FilePatternsHistory;
			Configuration.GrepTextHistory = config.GrepTextHistory;
			Configuration.ReplaceTextHistory = config.ReplaceTextHistory;
			Configuration.UseRegex = config.UseRegex;
			Configuration.GrepTarget = config.GrepTarget;
			Configuration.DefaultEncoding = config.DefaultEncoding;
			Configuration.Recursive = config.Recursive;
			Configuration.AutoBackup = config.AutoBackup;
			Configuration.AutoDetectEncoding = config.AutoDetectEncoding;
			Configuration.EncodingDetectors = config.EncodingDetectors;
			Configuration.WindowBounds = config.WindowBounds;
			Configuration.WindowState = config.WindowState;
			Configuration.GrepTextPreset = config.GrepTextPreset;
			Configuration.ReplaceTextPreset = config.ReplaceTextPreset;
			Configuration.Culture = config.Culture;
			Configuration.GrepTextLineCount = config.GrepTextLineCount;
			Configuration.ReplaceTextLineCount = config.ReplaceTextLineCount;
			Configuration.ShowBehindText = config.ShowBehindText;
			Configuration.ShowAheadText = config.ShowAheadText;
			if (config.RootDirectoryHistory.Length >= 1)
			{
				Configuration.LastRootDirectory = config.RootDirectoryHistory[0];
			}
			if (config.FilePatternsHistory.Length >= 1)
			{
				Configuration.LastFilePatterns = config.FilePatternsHistory[0];
			}
			if (config.GrepTextHistory.Length >= 1)
			{
				Configuration.LastGrepText = config.GrepTextHistory[0];
			}
			if (config.ReplaceTextHistory.Length >= 1)
			{
				Configuration.LastReplaceText = config.ReplaceTextHistory[0];
			}
		}

		/// <summary>
		/// 3.51のコンフィグを読み込みます。
		/// </summary>
		private static void LoadConfig351()
		{
			V351.ConfigData config = null;
			try
			{
				ConfigSerializer serializer = new ConfigSerializer();
				config = serializer.Deserialize(typeof(V351.ConfigData)) as V351.ConfigData;
			}
			catch { }
			if (config == null)
			{
				config = new V351.ConfigData();
			}
			// The deserialized object is adopted as it is, with no field copying, so its history
			// arrays and last-used values come straight from the file.
			Configuration = config;
		}

		/// <summary>
		/// コンフィグを読み込みます。
		/// </summary>
		private static void LoadConfig()
		{
			// Handles version numbers that have no case of their own and serves as the 3.0
			// fallback. It delegates to the current-schema loader.
			LoadConfig351();
		}
		/// <summary>
		/// コンフィグを保存します。
		/// </summary>
		public static void SaveConfiguration()
		{
			try
			{
				ConfigSerializer serializer = new ConfigSerializer();
				// The version record is written before the data. A new ConfigVersion always
				// carries 351, so the next LoadConfiguration takes the LoadConfig351 path. Any
				// exception from either write is swallowed and not reported to the caller.
				serializer.Serialize(new ConfigVersion());
				serializer.Serialize(Configuration);
			}
			catch {}
		}
		/// <summary>
		/// コンフィグの前回使用値を、入力項目に反映します。
		/// </summary>
		public static void ConfigurationToSettings()
		{
			// A new object replaces the old one, so values set on GrepSettings before this call
			// are discarded. Encoding detectors are not copied, because SettingsToOption reads
			// them from Configuration directly.
			grepSettings = new V351.GrepSettings();
			GrepSettings.RootDirectory = Configuration.LastRootDirectory;
			GrepSettings.FilePatterns = Configuration.LastFilePatterns;
			GrepSettings.GrepText = Configuration.LastGrepText;
			GrepSettings.ReplaceText = Configuration.LastReplaceText;
			GrepSettings.GrepTarget = Configuration.GrepTarget;
			GrepSettings.UseRegex = Configuration.UseRegex;
			GrepSettings.AutoBackup = Configuration.AutoBackup;
			GrepSettings.AutoDetectEncoding = Configuration.AutoDetectEncoding;
			GrepSettings.DefaultEncoding = Configuration.DefaultEncoding;
			GrepSettings.Recursive = Configuration.Recursive;
		}

		/// <summary>
		/// ConfigurationToSettings, ProcessCommandLine and LoadGrepSettings write this object, and
		/// SettingsToOption validates it into GreplaceOption.
		/// </summary>
		private static V351.GrepSettings grepSettings = new V351.GrepSettings();
		/// <summary>
		/// 入力項目のパラメータを取得または設定します。
		/// </summary>
		public static V351.GrepSettings GrepSettings
		{
			get { return grepSettings; }
			set { grepSettings = value; }
		}
		/// <summary>
		/// 入力項目のパラメータを、オペレーションに反映します。
		/// </summary>
		public static void SettingsToOption(bool replace)
		{
			// Only the search pass (replace false) checks that the root directory exists. The
			// replace pass skips that check but still copies the path and validates UseRegex,
			// because both passes choose by mode.
			if (!replace && !Directory.Exists(Application.GrepSettings.RootDirectory))
			{
				throw new InvalidFieldException(string.Format(TextResource.Load("rootDrectoryNotFound"), Application.GrepSettings.RootDirectory), "root-directory");
			}
			GreplaceOption.RootDirectory = Application.GrepSettings.RootDirectory;
			if (!System.Enum.IsDefined(typeof(RegexMode), Application.GrepSettings.UseRegex))
			{
				throw new InvalidFieldException(string.Format(TextResource.Load("useRegexInvalid"), Application.GrepSettings.UseRegex), "use-regex");
			}
			if (!replace)
			{
				if (Application.GrepSettings.FilePatterns == string.Empty)
				{
					throw new InvalidFieldException(TextResource.Load("filePatternsEmpty"), "file-patterns");
				}
				// Patterns are split on semicolons without trimming. For example, "*.cs;*.txt"
				// gives "*.cs" and "*.txt".
				GreplaceOption.SearchPatterns = Application.GrepSettings.FilePatterns.Split(';');
				if (Application.GrepSettings.GrepText == string.Empty)
				{
					throw new InvalidFieldException(TextResource.Load("grepTextEmpty"), "grep-text");
				}
				try
				{
					// Every mode ends as a regex built with DefaultRegexOption, where Multiline
					// lets ^ and $ match at each line and Singleline lets . cross line breaks.
					// PlainText escapes the whole text. UseEscape removes typed line breaks, turns
					// sequences such as \t into their characters and then escapes the result, so
					// "a\tb" matches a, tab, b literally. UseRegex removes line breaks and uses
					// the text as a pattern.
					switch (Application.GrepSettings.UseRegex)
					{
					case RegexMode.PlainText:
						GreplaceOption.GrepRegex = new Regex(
							Regex.Escape(Application.GrepSettings.GrepText),
							DefaultRegexOption);
						break;
					case RegexMode.UseEscape:
						GreplaceOption.GrepRegex = new Regex(
							Regex.Escape(Regex.Unescape(Application.GrepSettings.GrepText.Replace(Environment.NewLine, ""))),
							DefaultRegexOption);
						break;
					case RegexMode.UseRegex:
						GreplaceOption.GrepRegex = new Regex(
							Application.GrepSettings.GrepText.Replace(Environment.NewLine, ""),
							DefaultRegexOption);
						break;
					}
				}
				catch (Exception error)
				{
					throw new InvalidFieldException(string.Format(TextResource.Load("grepTextInvalid"), Application.GrepSettings.GrepText), "grep-text", error);
				}
				if (!System.Enum.IsDefined(typeof(GrepTargets), Application.GrepSettings.GrepTarget))
				{
					throw new InvalidFieldException(string.Format(TextResource.Load("grepTargetInvalid"), Application.GrepSettings.GrepTarget), "grep-target");
				}
				GreplaceOption.GrepTarget = Application.GrepSettings.GrepTarget;
				try
				{
					// Settings store only the encoding name, such as "utf-8". GetEncoding resolves
					// it, and an unknown name is reported for default-encoding.
					GreplaceOption.DefaultEncoding = Encoding.GetEncoding(Application.GrepSettings.DefaultEncoding);
				}
				catch (Exception error)
				{
					throw new InvalidFieldException(string.Format(TextResource.Load("defaultEncodingInvalid"), Application.GrepSettings.DefaultEncoding), "default-encoding", error);
				}
				GreplaceOption.AutoDetectEncoding = Application.GrepSettings.AutoDetectEncoding;
				if (GreplaceOption.AutoDetectEncoding)
				{
					// The array is sized from the configured detector list. A pattern that fails
					// to compile is skipped and leaves a null entry at its index, so the search
					// goes on without it.
					GreplaceOption.EncodingDetectors = new Regex[Application.Configuration.EncodingDetectors.Length];
					NamedRegex[] regexes = NamedRegex.FromArray(Application.Configuration.EncodingDetectors);
					for (int i=0; i<regexes.Length; i++)
					{
						try
						{
							GreplaceOption.EncodingDetectors[i] = new Regex(regexes[i].Regex, DefaultRegexOption);
						}
						catch {}
					}
				}
				GreplaceOption.Recursive = Application.GrepSettings.Recursive;
				// GrepRoot is created here, and the later replace pass reads it to name the backup
				// folder, so this pass has to run first.
				GreplaceOption.GrepRoot = new GreppedDirectory(null, GreplaceOption.RootDirectory, false);
			}
			else // replace option
			{
				try
				{
					// PlainText uses the replacement text verbatim, line breaks included.
					// UseEscape removes line breaks and unescapes the text. UseRegex removes line
					// breaks and parses the result with ComplexEvaluatorReplacer. Any error is
					// reported for replace-text.
					switch (Application.GrepSettings.UseRegex)
					{
					case RegexMode.PlainText:
						GreplaceOption.Replacer = new PlainReplacer(
							Application.GrepSettings.ReplaceText);
						break;
					case RegexMode.UseEscape:
						GreplaceOption.Replacer = new PlainReplacer(
							Regex.Unescape(Application.GrepSettings.ReplaceText.Replace(Environment.NewLine, "")));
						break;
					case RegexMode.UseRegex:
						ComplexEvaluatorReplacer replacer = new ComplexEvaluatorReplacer(new PlainEvaluator());
						replacer.Parse(Application.GrepSettings.ReplaceText.Replace(Environment.NewLine, ""));
						GreplaceOption.Replacer = replacer;
						break;
					}
				}
				catch (Exception error)
				{
					throw new InvalidFieldException(string.Format(TextResource.Load("replaceTextInvalid"), Application.GrepSettings.ReplaceText), "replace-text", error);
				}
				// The backup folder is named after the root. A path of three characters or fewer,
				// such as "C:\", gives its first letter ("C"). Any longer path gives its last
				// segment, so "D:\work\proj" gives Backup\proj.
				string backupDir = Path.Combine(BackupDirectory, GreplaceOption.GrepRoot.FullPathBeforeReplace.Length<=3 ? GreplaceOption.GrepRoot.FullPathBeforeReplace.Substring(0, 1) : Path.GetFileName(GreplaceOption.GrepRoot.FullPathBeforeReplace));
				int index = 1;
				if (FileSystem.Exists(backupDir))
				{
					// index is incremented before each check, so the first suffix tried is (2). If
					// Backup\proj exists, "proj (2)", "proj (3)" and so on are tried until one
					// doesn't exist.
					while (FileSystem.Exists(backupDir + " (" + (++index).ToString() + ")")) {}
					backupDir += " (" + index.ToString() + ")";
				}
				GreplaceOption.BackupDirectory = backupDir;
				GreplaceOption.MakeBackup = Application.GrepSettings.AutoBackup;
				// Every replace pass resets all overwrite and replace behaviors to Confirm, so
				// values left over from an earlier run are overwritten.
				GreplaceOption.OverwriteBehaviors[OverwriteType.Hidden] = OverwriteBehavior.Confirm;
				GreplaceOption.OverwriteBehaviors[OverwriteType.Readonly] = OverwriteBehavior.Confirm;
				GreplaceOption.OverwriteBehaviors[OverwriteType.Updated] = OverwriteBehavior.Confirm;
				GreplaceOption.ReplaceBehaviors[ReplaceType.Directory] = ReplaceBehavior.Confirm;
				GreplaceOption.ReplaceBehaviors[ReplaceType.File] = ReplaceBehavior.Confirm;
			}
		}

		/// <summary>
		/// 置き換えオペレーションの動作を決定する置き換えタイプごとの方法です。
		/// </summary>
		/// <param name="type">置き換えタイプです。</param>
		/// <param name="currentFile">置き換え元のファイルのパスです。</param>
		/// <param name="newFile">置き換え後のファイルのパスです。ファイル名のみが置き換えられたときは、新しくなった部分のみが置き換えられたものであり、
		/// ディレクトリを含む場合は置き換えられていません。</param>
		/// <param name="forAll">真ならば、この置き換えが完全に処理されるまでその繰り返しを毎回の自動的に行います。実行中に設定が変更されて偽になるまで、同じ動作を行います。</param>
		/// <returns>入力された動作です。</returns> 
		public abstract ReplaceBehavior ConfirmReplace(ReplaceType type, string currentFile, string newFile, out bool forAll);
		/// <summary>
		/// 上書きの時の上書きオペレーションの動作を決定する上書きタイプごとの方法です。
		/// </summary>
		/// <param name="type">上書きタイプです。</param>
		/// <param name="filePath">上書き先のファイルのパスです。</param>
		/// <param name="forAll">真ならば、この置き換えで生じた上書きが完全に処理されるまでその繰り返しを毎回の自動的に行います。実行中に設定が変更されて偽になるまで、同じ動作を行います。</param>
		/// <returns>入力された動作です。</returns> 
		public abstract OverwriteBehavior ConfirmOverwrite(OverwriteType type, string filePath, out bool forAll);

		#endregion

		#region Command Lines

		/// <summary>
		/// コマンドラインの設定値を格納したデータです。
		/// </summary>
		public static NameValueCollection CommandLines
		{
			// Holds raw option values keyed by option name; file arguments are stored under the
			// empty name.
			get { return commandLines; }
		}

		private static NameValueCollection commandLines = new NameValueCollection();

		/// <summary>
		/// コマンドラインから引数を解釈して、コマンドライン設定値のデータに格納します。
		/// </summary>
		public void ParseCommandLine()
		{
			string[][] args = Application.GetCommandLineArgs();
			foreach (string[] arg in args)
			{
				// Each value is recorded before it is processed, so it stays recorded even if
				// processing throws. A repeated name keeps only its last value, and because the
				// collection compares keys case-insensitively, -Recursive and -recursive share one
				// entry.
				CommandLines[arg[0]] = arg[1];
				// Options take effect in command-line order, which matters because a settings-file
				// argument replaces the whole GrepSettings.
				ProcessCommandLine(arg[0], arg[1]);
			}
		}
		/// <summary>
		/// 両方のプログラムに共通するオプションを入力項目に反映します。名前のない引数は設定ファイルです。
		/// </summary>
		/// <param name="name">オプションの名前です。</param>
		/// <param name="value">オプションの値です。</param>
		protected virtual void ProcessCommandLine(string name, string value)
		{
			// key names the error message for the option being handled. It is set before the call
			// that may throw, so the catch can format that message with the offending value.
			string key = null;
			try
			{
				// Names are matched in lower case. An unknown name does nothing here, although
				// ParseCommandLine has already stored it in CommandLines.
				switch (name.ToLower())
				{
				case "":
					key = "settingsFileInvalid";
					// An unnamed argument is a settings file. Loading it replaces the whole
					// GrepSettings, so options processed before it are lost and options after it
					// override the file.
					LoadGrepSettings(value);
					break;
				case "root-directory":
					GrepSettings.RootDirectory = value;
					break;
				case "file-patterns":
					GrepSettings.FilePatterns = value;
					break;
				case "grep-text":
					GrepSettings.GrepText = value;
					break;
				case "replace-text":
					GrepSettings.ReplaceText = value;
					break;
				case "use-regex":
					key = "useRegexInvalid";
					// Enum.Parse ignores case and also accepts numeric strings even outside the
					// enum's values. The Enum.IsDefined check in SettingsToOption rejects those
					// later.
					GrepSettings.UseRegex = (RegexMode)System.Enum.Parse(typeof(RegexMode), value, true);
					break;
				case "grep-target":
					key = "grepTargetInvalid";
					GrepSettings.GrepTarget = (GrepTargets)System.Enum.Parse(typeof(GrepTargets), value, true);
					break;
				case "default-encoding":
					key = "defaultEncodingInvalid";
					// The returned encoding is discarded; this call only validates the name before
					// it is stored.
					Encoding.GetEncoding(value);
					GrepSettings.DefaultEncoding = value;
					break;
				case "recursive":
					key = "recursiveInvalid";
					// A bare switch (empty value) means true. Otherwise bool.Parse accepts "true"
					// or "false" in any case, so -recursive:false turns recursion off.
					GrepSettings.Recursive = value == string.Empty || bool.Parse(value);
					break;
				case "auto-backup":
					key = "autoBackupInvalid";
					GrepSettings.AutoBackup = value == string.Empty || bool.Parse(value);
					break;
				case "detect-encoding":
					key = "detectEncodingInvalid";
					GrepSettings.AutoDetectEncoding = value == string.Empty || bool.Parse(value);
					break;
				case "culture":
					key = "cultureInvalid";
					// Both the UI culture and the formatting culture of the current thread change.
					// The name is also stored in Configuration, so SaveConfiguration persists it.
					System.Threading.Thread.CurrentThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(value);
					Configuration.Culture = value;
					break;
				}
			}
			catch (Exception error)
			{
				// Every failure, whatever its type, becomes an InvalidFieldException named after
				// the option as it was typed, with the original error kept as the inner exception.
				throw new InvalidFieldException(string.Format(TextResource.Load(key), value), name, error);
			}
		}
		/// <summary>
		/// コマンドラインから引数を取得複数の配列を返します。
		/// </summary>
		/// <returns>コマンドラインから引数を取得複数の配列です。</returns>
		public static string[][] GetCommandLineArgs()
		{
			// Scans the raw Environment.CommandLine, which still holds the quotes and the program
			// path, into name/value pairs. A token starting with / or - is an option, and any
			// other token is a file argument with an empty name. For example, app.exe
			// /grep-text:"a b" -recursive x.xml yields [grep-text, a b], [recursive, ""] and ["",
			// x.xml].
			ArrayList args = new ArrayList();
			string src = Environment.CommandLine;
			for (int i=0; i<src.Length; i++)
			{
				if (!char.IsWhiteSpace(src, i))
				{
					if (src[i] == '/' || src[i] == '-') // options
					{
						i++;
						// The name runs up to the first space and is then cut at the first colon.
						// In "-file-patterns:*.cs" the name is file-patterns, and after the i +=
						// below, i lands on the colon.
						string name = src.Substring(i);
						if (name.IndexOf(' ') >= 0)
						{
							name = name.Substring(0, name.IndexOf(' '));
						}
						if (name.IndexOf(':') >= 0)
						{
							name = name.Substring(0, name.IndexOf(':'));
						}
						i += name.Length;
						if (i < src.Length && src[i] == ':') // parameter option
						{
							i++;
							if (i < src.Length)
							{
								char separator;
								// A value that starts with a quote runs to the next quote, so it
								// may contain spaces; any other value ends at the next space.
								// Without a terminator, the value takes the rest of the line.
								// Otherwise i stops on the terminator, and the loop's i++ skips
								// it.
								if (src[i] == '"')
								{
									i++;
									separator = '"';
								}
								else
								{
									separator = ' ';
								}
								int pos = src.IndexOf(separator, i);
								if (pos < 0)
								{
									args.Add(new string[]{name, src.Substring(i)});
									i = src.Length;
								}
								else
								{
									args.Add(new string[]{name, src.Substring(i, pos - i)});
									i = pos;
								}
							}
							else // option without a parameter
							{
								// A colon at the very end of the line gives an empty value, the
								// same as a switch, which the boolean options read as true.
								args.Add(new string[]{name, string.Empty});
							}
						}
						else // switch option
						{
							args.Add(new string[]{name, string.Empty});
						}
					}
					else // file names
					{
						// File arguments follow the same quote and space rules as option values.
						char separator;
						if (src[i] == '"')
						{
							i++;
							separator = '"';
						}
						else
						{
							separator = ' ';
						}
						int pos = src.IndexOf(separator, i);
						if (pos < 0)
						{
							args.Add(new string[]{string.Empty, src.Substring(i)});
							i = src.Length;
						}
						else
						{
							args.Add(new string[]{string.Empty, src.Substring(i, pos - i)});
							i = pos;
						}
					}
				}
			}
			// remove the first element, which represents application file name
			if (args.Count >= 1)
			{
				// The first token is the program path, read with the same quote rules, and it is
				// not returned.
				args.RemoveAt(0);
			}
			return args.ToArray(typeof(string[])) as string[][];
		}

		#endregion

		#region Grep Settings

		/// <summary>
		/// パス名を見てそのファイルを開き、設定ファイルから情報を取得します。
		/// </summary>
		/// <param name="path">ファイルのパスです。</param>
		public static void LoadGrepSettings(string path)
		{
			XmlSerializer xmlSerializer = new XmlSerializer(typeof(CybeRix.Greplace.V351.GrepSettings));
			using (System.IO.Stream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
			{
				// Fields absent from the XML keep the GrepSettings field defaults, because
				// XmlSerializer starts from a new instance. A missing file or invalid XML throws,
				// and ProcessCommandLine reports that as settingsFileInvalid.
				grepSettings = xmlSerializer.Deserialize(stream) as CybeRix.Greplace.V351.GrepSettings;
			}
		}
		/// <summary>
		/// パス名を見てそのファイルを書き出し、指定したデータを設定ファイルに保存します。
		/// </summary>
		/// <param name="path">ファイルのパスです。</param>
		public static void SaveGrepSettings(string path)
		{
			XmlSerializer xmlSerializer = new XmlSerializer(typeof(CybeRix.Greplace.V351.GrepSettings));
			// FileMode.Create truncates an existing file, so the file ends up holding only the
			// current GrepSettings.
			using (System.IO.Stream stream = new FileStream(path, FileMode.Create, FileAccess.Write))
			{
				xmlSerializer.Serialize(stream, grepSettings);
			}
		}

		#endregion

		#region Result Formater
		private static GrepResultFormatter[] resultFormatters = null;

		/// <summary>
		/// 結果のフォーマット方法のインスタンスを取得します。
		/// </summary>
		public static GrepResultFormatter[] ResultFormatters
		{
			get
			{
				// The list is loaded on first access from the *.grf files in GrepResultFormats
				// beside the executable, and a file whose GrepResultFormatter constructor throws
				// is left out. If the folder is missing, null is returned and loading is tried
				// again on the next access. Once loaded, the array (even an empty one) is cached.
				if (resultFormatters == null)
				{
					string directory = Path.Combine(System.Windows.Forms.Application.StartupPath, "GrepResultFormats");
					if (Directory.Exists(directory))
					{
						string[] datas = Directory.GetFiles(directory, "*.grf");
						ArrayList container = new ArrayList();
						foreach (string data in datas)
						{
							try
							{
								container.Add(new GrepResultFormatter(data));
							}
							catch {}
						}
						resultFormatters = container.ToArray(typeof(GrepResultFormatter)) as GrepResultFormatter[];
					}
				}
				return resultFormatters;
			}
		}

		#endregion
	}

	// old versions ================================================================================
	public class ConfigVersion
	{
		/// <summary>
		/// SaveConfiguration uses the parameterless constructor, so saved files carry 351, which
		/// LoadConfiguration maps to LoadConfig351.
		/// </summary>
		public int Version = 351;
		public ConfigVersion() { }
		public ConfigVersion(int version)
		{
			this.Version = version;
		}
	}
	namespace V30
	{
		/// <summary>
		/// The 3.0 layout, which only LoadConfig30 reads; its field initializers are the values
		/// left when an element is absent.
		/// </summary>
		public class ConfigData
		{
			public string[] RootDirectoryHistory       = new string[0];
			public string[] FilePatternsHistory        = new string[0];
			public string[] GrepTextHistory            = new string[0];
			public string[] ReplaceTextHistory         = new string[0];
			public RegexMode UseRegex                  = RegexMode.PlainText;
			public GrepTargets GrepTarget              = GrepTargets.Both;
			public string DefaultEncoding              = Encoding.Default.WebName;
			public bool Recursive                      = true;
			public bool AutoBackup                     = true;
			public bool AutoDetectEncoding             = false;
			/// <summary>
			/// Holds patterns only, without names; LoadConfig30 pairs each one with an empty name.
			/// </summary>
			public string[] EncodingDetectorTexts      = new string[0];
		}
	}
	namespace V34
	{
		/// <summary>
		/// The 3.4 layout, which only LoadConfig34 reads. When the file can't be read, the values
		/// set by its constructor are the ones converted.
		/// </summary>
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
				this.EncodingDetectors          = new string[2][]{new string[]{"XML", @"(?<=\<\?xml[^\<\>]+encoding\s*\=\s*[\""\'])[\-_0-9a-zA-Z]+(?=[\""\'])"}, new string[]{"HTML", @"(?i:(?<=\<html[^\>]*\>.*?\<head[^\>]*\>.*?\<meta\s+http\-equiv\s*\=\s*[\""\']Content\-Type[\""\']\s+content\s*\=\s*[\""\'][^;]+;\s*charset\s*\=\s*)[\-_0-9a-zA-Z]+(?=[\""\']))"}};
				this.GrepTextPreset             = new string[0][];
				this.ReplaceTextPreset          = new string[0][];
				this.WindowBounds               = System.Drawing.Rectangle.Empty;
				this.WindowState                = System.Windows.Forms.FormWindowState.Normal;
			}
		}
	}
	namespace V35
	{
		/// <summary>
		/// The 3.5 layout adds the culture, the two input line counts and the two view flags.
		/// LoadConfig35 copies every one of its fields into V351.ConfigData.
		/// </summary>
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
			}
		}
	}
	// ================================================================================
}
