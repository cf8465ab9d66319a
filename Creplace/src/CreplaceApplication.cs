/*
 * Console front end that finds text in file names and contents under a directory and optionally
 * replaces it. Main forces fixed defaults over the loaded configuration, parses the command line
 * and calls Run. Run either prompts for every setting or uses the command-line values. It then
 * greps, and when replacing, asks per match unless silent, writes the report and replaces. Grep
 * and Replace share a timer-driven progress line whose width is kept in prevLineLength. The
 * ConfirmReplace and ConfirmOverwrite overrides answer questions raised while replacing, answering
 * yes to all when silent.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Timers;
using CybeRix.Greplace.GreppedDatas;

namespace CybeRix.Greplace
{
	/// <summary>
	/// Gets command-line parsing and confirmation callbacks from Application; Main registers the
	/// instance in GreplaceOption.Application before anything else runs.
	/// </summary>
	class CreplaceApplication : Application
	{
		[STAThread]
		static void Main(string[] args)
		{
			CreplaceApplication ap = new CreplaceApplication();
			GreplaceOption.Application = ap;

			try
			{
				LoadConfiguration();
				// These assignments come after LoadConfiguration, so each run starts from these
				// defaults rather than the stored ones; only the command line or interactive
				// answers change them.
				GrepSettings.RootDirectory = Environment.CurrentDirectory;
				GrepSettings.FilePatterns = "*.*";
				GrepSettings.UseRegex = RegexMode.PlainText;
				GrepSettings.AutoBackup = false;
				GrepSettings.AutoDetectEncoding = false;
				GrepSettings.Recursive = false;
				ap.ParseCommandLine();
				ap.Run();
			}
			catch(CanceledException)
			{
			}
			catch(InvalidFieldException ex)
			{
				// Invalid option values carry the option name, printed in parentheses, followed by
				// each inner exception message indented one space.
				Console.Error.WriteLine(ex.Message + "(" + ex.Name + ")");
				Exception exce = ex;
				while(exce.InnerException != null)
				{
					exce = exce.InnerException;
					Console.Error.WriteLine(" " + exce.Message);
				}
			}
			catch(Exception ex)
			{
				Console.Error.WriteLine(ex.Message);
				while(ex.InnerException != null)
				{
					ex = ex.InnerException;
					Console.Error.WriteLine(" " + ex.Message);
				}
			}
		}

		private void Run()
		{
			// ProcessCommandLine clears interactive for any option except culture, so a run with
			// no options, or with only culture, prompts for settings.
			if(CommandLines.Count == 0)
				interactive = true;

			if(forceInteractive)
				interactive = true;

			if(interactive)
				Interactive();

			// Both variants are called in this order before Grep, so settings changed by the
			// prompts take effect for the search.
			SettingsToOption(false);
			SettingsToOption(true);

			Grep();

			string formatResult = null;
			if(replace)
			{
				// Declined matches get their ShouldReplace flags cleared here, before the report
				// is formatted and Replace runs.
				if(!silent)
					Confirm();

				// The report is built before Replace, so it describes the matches as they stood
				// before the files change; FileMode.Create truncates an existing output file.
				if(formatter != null)
					if(outputFileName == null)
						formatResult = formatter.Format();
					else
						using(Stream fs = new FileStream(outputFileName,
							FileMode.Create, FileAccess.Write))
							formatter.FormatTo(fs);

				Replace();
			}
			else
			{
				if(formatter != null)
					if(outputFileName == null)
						formatResult = formatter.Format();
					else
						using(Stream fs = new FileStream(outputFileName,
							FileMode.Create, FileAccess.Write))
							formatter.FormatTo(fs);
			}
			
			// Report text meant for standard output is printed only after any replacement has
			// finished.
			if(formatResult != null)
				Console.Write(formatResult);
		}

		/// <summary>
		/// Each prompt shows the current value, and an empty answer keeps it; yes/no style answers
		/// are matched by their first letter, case-insensitively, and any other answer leaves the
		/// setting unchanged.
		/// </summary>
		private void Interactive()
		{
			Console.Write(TextResource.Load("inputRootDirectory"),
				GrepSettings.RootDirectory);
			string inputText;
			// Repeats until the entered or kept directory exists.
			while(true)
			{
				inputText = Console.ReadLine();
				if(inputText != String.Empty)
					GrepSettings.RootDirectory = inputText;
				if(Directory.Exists(GrepSettings.RootDirectory))
					break;
				Console.Write(TextResource.Load("inputRootDirectoryNotFound"),
					inputText, GrepSettings.RootDirectory);
			}

			Console.Write(TextResource.Load("inputFilePatterns"),
				GrepSettings.FilePatterns);
			while(true)
			{
				inputText = Console.ReadLine();
				if(inputText != String.Empty)
					GrepSettings.FilePatterns = inputText;
				if(GrepSettings.FilePatterns != String.Empty)
					break;
				Console.Write(TextResource.Load("inputFilePatternsEmpty"),
					GrepSettings.FilePatterns);
			}

			Console.Write(TextResource.Load("inputUseRegex"),
				GrepSettings.UseRegex == RegexMode.UseRegex ? "Y" :
				GrepSettings.UseRegex == RegexMode.UseEscape ? "E" : "N"
			);
			inputText = Console.ReadLine();
			// "E" is shown for the escape mode, and an answer starting with "e" selects it.
			if(inputText.ToLower().StartsWith("y"))
				GrepSettings.UseRegex = RegexMode.UseRegex;
			else if(inputText.ToLower().StartsWith("e"))
				GrepSettings.UseRegex = RegexMode.UseEscape;
			else if(inputText.ToLower().StartsWith("n"))
				GrepSettings.UseRegex = RegexMode.PlainText;


			Console.Write(TextResource.Load("inputGrepText"),
				GrepSettings.GrepText);
			while(true)
			{
				inputText = Console.ReadLine();
				if(inputText != String.Empty)
					GrepSettings.GrepText = inputText;
				if(GrepSettings.GrepText != String.Empty)
					break;
				Console.Write(TextResource.Load("inputGrepTextEmpty"),
					GrepSettings.GrepText);
			}

			// Taken as typed with no check, so an empty answer sets an empty replacement text.
			Console.Write(TextResource.Load("inputReplaceText"));
			inputText = Console.ReadLine();
			GrepSettings.ReplaceText = inputText;

			Console.Write(TextResource.Load("inputGrepTarget"),
				GrepSettings.GrepTarget == GrepTargets.Name ? "N" :
				GrepSettings.GrepTarget == GrepTargets.Contents ? "C" : "B"
			);
			inputText = Console.ReadLine();
			if(inputText.ToLower().StartsWith("n"))
				GrepSettings.GrepTarget = GrepTargets.Name;
			else if(inputText.ToLower().StartsWith("c"))
				GrepSettings.GrepTarget = GrepTargets.Contents;
			else if(inputText.ToLower().StartsWith("b"))
				GrepSettings.GrepTarget = GrepTargets.Both;

			Console.Write(TextResource.Load("inputDefaultEncoding"),
				GrepSettings.DefaultEncoding);
			// An encoding name is stored only if Encoding.GetEncoding accepts it; otherwise the
			// prompt repeats with the rejected name and the current value.
			while(true)
			{
				inputText = Console.ReadLine();
				try
				{
					if(inputText != String.Empty)
					{
						Encoding.GetEncoding(inputText);
						GrepSettings.DefaultEncoding = inputText;
					}
				}
				catch
				{
					Console.Write(TextResource.Load("inputDefaultEncodingInvalid"),
						inputText, GrepSettings.DefaultEncoding);
					continue;
				}
				break;
			}

			Console.Write(TextResource.Load("inputDetectEncoding"),
				GrepSettings.AutoDetectEncoding ? "Y" : "N");
			inputText = Console.ReadLine();
			if(inputText.ToLower().StartsWith("y"))
				GrepSettings.AutoDetectEncoding = true;
			else if(inputText.ToLower().StartsWith("n"))
				GrepSettings.AutoDetectEncoding = false;

			Console.Write(TextResource.Load("inputRecursive"),
				GrepSettings.Recursive ? "Y" : "N");
			inputText = Console.ReadLine();
			if(inputText.ToLower().StartsWith("y"))
				GrepSettings.Recursive = true;
			else if(inputText.ToLower().StartsWith("n"))
				GrepSettings.Recursive = false;

			Console.Write(TextResource.Load("inputReplace"),
				replace ? "Y" : "N");
			inputText = Console.ReadLine();
			if(inputText.ToLower().StartsWith("y"))
				replace = true;
			else if(inputText.ToLower().StartsWith("n"))
				replace = false;

			// The backup question is asked only when replacing was chosen.
			if(replace)
			{
				Console.Write(TextResource.Load("inputAutoBackup"),
					GrepSettings.AutoBackup ? "Y" : "N");
				inputText = Console.ReadLine();
				if(inputText.ToLower().StartsWith("y"))
					GrepSettings.AutoBackup = true;
				else if(inputText.ToLower().StartsWith("n"))
					GrepSettings.AutoBackup = false;
			}

			Console.Write(TextResource.Load("inputFormat"),
				formatter == null ? "" : formatter.Path);
			// A formatter is built from the given path at once, so a path the constructor rejects
			// is asked for again instead of failing later.
			while(true)
			{
				inputText = Console.ReadLine();
				try
				{
					if(inputText != String.Empty)
						formatter = new GrepResultFormatter(inputText);
				}
				catch
				{
					Console.Write(TextResource.Load("inputFormatInvalid"),
						inputText, formatter == null ? "" : formatter.Path);
					continue;
				}
				break;
			}

			Console.Write(TextResource.Load("inputOutput"),
				outputFileName == null ? TextResource.Load("standardOutput") : outputFileName);
			inputText = Console.ReadLine();
			// An empty answer keeps the current destination, which is standard output while
			// outputFileName is null.
			if(inputText != String.Empty)
				outputFileName = inputText;
		}

		/// <summary>
		/// Length of the last progress line the timer printed; zero means nothing is on screen to
		/// erase.
		/// </summary>
		private int prevLineLength = 0;

		private void Grep()
		{
			try
			{
				// The cancel flag is reset so a cancel from an earlier phase does not stop this
				// one.
				GreplaceOption.Canceled = false;

				prevLineLength = 0;
				using(System.Timers.Timer timer = new System.Timers.Timer())
				{
					// The progress timer runs only when not silent; with a 200 ms interval and
					// AutoReset it fires repeatedly on a timer thread until the using block
					// disposes it.
					if(!silent)
					{
						timer.Elapsed += new ElapsedEventHandler(timer_Elapsed);
						timer.Interval = 200;
						timer.AutoReset = true;
						timer.Enabled = true;
					}

					GreplaceOption.GrepRoot.SearchFile();
					GreplaceOption.GrepRoot.Grep();
				}
			}
			catch(CanceledException)
			{
			}
			finally
			{
				// Runs even after a cancel, so results are updated for whatever was processed, and
				// the progress line is overwritten with spaces twice its recorded length.
				GreplaceOption.GrepRoot.UpdateResult();
				if(prevLineLength != 0)
				{
					Console.Write("\r{0}", new string(' ', prevLineLength * 2));
					prevLineLength = 0;
				}
			}
		}

		/// <summary>
		/// Same timer and cleanup pattern as Grep, but runs the replacement over the whole result
		/// tree.
		/// </summary>
		private void Replace()
		{
			try
			{
				GreplaceOption.Canceled = false;

				prevLineLength = 0;
				using(System.Timers.Timer timer = new System.Timers.Timer())
				{
					if(!silent)
					{
						timer.Elapsed += new ElapsedEventHandler(timer_Elapsed);
						timer.Interval = 200;
						timer.AutoReset = true;
						timer.Enabled = true;
					}

					GreplaceOption.GrepRoot.Replace();
				}
			}
			catch(CanceledException)
			{
			}
			finally
			{
				GreplaceOption.GrepRoot.UpdateResult();
				if(prevLineLength != 0)
				{
					Console.Write("\r{0}", new string(' ', prevLineLength * 2));
					prevLineLength = 0;
				}
			}
		}

		/// <summary>
		/// Erases the previous line, then shows the path being processed shortened from the left: a
		/// 30-character path becomes "..." plus its last 21 characters, 24 in all.
		/// </summary>
		private void timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			Console.Write("\r{0}", new string(' ', prevLineLength * 2));
			if(GreplaceOption.ProcessingPath != null)
			{
				string progress = GreplaceOption.ProcessingPath.FullPathBeforeReplace;
				if(progress.Length > 24)
					progress = "..." + progress.Substring(progress.Length - 21);
				progress = String.Format(TextResource.Load("processing"), progress);
				Console.Write("\r{0}", progress);
				prevLineLength = progress.Length;
			}
			else
				prevLineLength = 0;
		}

		private void Confirm()
		{
			// Starts in ask-each-time mode; ConfirmReplace may switch it to yes-all or no-all
			// partway through the walk.
			OverwriteBehavior behavior = OverwriteBehavior.Confirm;
			ConfirmReplace(GreplaceOption.GrepRoot, ref behavior);
		}

		/// <summary>
		/// Walks the result tree from a node. An empty answer or one starting with "y" accepts and
		/// descends into children; any other answer clears the node's flag and skips its children.
		/// A second letter "a", as in "ya" or "na", turns the choice into yes-to-all or no-to-all
		/// for every node visited afterwards through the ref argument. In yes-to-all mode children
		/// are not visited and keep their flags; in no-to-all mode each later flag met is cleared.
		/// </summary>
		private void ConfirmReplace(GreppedData data, ref OverwriteBehavior behavior)
		{
			if(data is GreppedPath)
			{
				GreppedPath path = data as GreppedPath;
				if(path.ShouldReplaceNames)
				{
					switch(behavior)
					{
						case OverwriteBehavior.Yes:
							break;
						case OverwriteBehavior.Confirm:
							Console.Write(TextResource.Load("confirmModifyName"), path.FullPathBeforeReplace);
							string inputText = Console.ReadLine().ToLower();
							if(inputText == String.Empty || inputText.StartsWith("y"))
							{
								if(inputText.Length >= 2 && inputText[1] == 'a')
									behavior = OverwriteBehavior.Yes;
								foreach(GreppedData pathdata in path.Names)
									ConfirmReplace(pathdata, ref behavior);
							}
							else
							{
								if(inputText.Length >= 2 && inputText[1] == 'a')
									behavior = OverwriteBehavior.No;
								path.ShouldReplaceNames = false;
							}
							break;
						case OverwriteBehavior.No:
							path.ShouldReplaceNames = false;
							break;
					}
				}

				if(path.ShouldReplaceContents)
				{
					switch(behavior)
					{
						case OverwriteBehavior.Yes:
							break;
						case OverwriteBehavior.Confirm:
							if(path is GreppedDirectory)
								Console.Write(TextResource.Load("confirmModifyFiles"), path.FullPathBeforeReplace);
							else
								Console.Write(TextResource.Load("confirmModifyContents"), path.FullPathBeforeReplace);
							
							string inputText = Console.ReadLine().ToLower();
							if(inputText == String.Empty || inputText.StartsWith("y"))
							{
								if(inputText.Length >= 2 && inputText[1] == 'a')
									behavior = OverwriteBehavior.Yes;
								foreach(GreppedData contentdata in path.Contents)
									ConfirmReplace(contentdata, ref behavior);
							}
							else
							{
								if(inputText.Length >= 2 && inputText[1] == 'a')
									behavior = OverwriteBehavior.No;
								path.ShouldReplaceContents = false;
							}
							break;
						case OverwriteBehavior.No:
							path.ShouldReplaceContents = false;
							break;
					}
				}
			}
			else
			{
				GreppedText text = data as GreppedText;
				if(text.ShouldReplace)
				{
					switch(behavior)
					{
						case OverwriteBehavior.Yes:
							break;
						case OverwriteBehavior.Confirm:
							// A negative Line marks a match inside a name, reported by character
							// index; otherwise it is in file contents at a line and column.
							if(text.Line < 0)
								Console.Write(TextResource.Load("confirmReplaceName"),
									text.Index, text.BeforeReplace, text.AfterReplace);
							else
								Console.Write(TextResource.Load("confirmReplaceContents"),
									text.Line, text.Column, text.BeforeReplace, text.AfterReplace);
							
							string inputText = Console.ReadLine().ToLower();
							if(inputText == String.Empty || inputText.StartsWith("y"))
							{
								if(inputText.Length >= 2 && inputText[1] == 'a')
									behavior = OverwriteBehavior.Yes;
								text.ShouldReplace = true;
							}
							else
							{
								if(inputText.Length >= 2 && inputText[1] == 'a')
									behavior = OverwriteBehavior.No;
								text.ShouldReplace = false;
							}
							break;
						case OverwriteBehavior.No:
							text.ShouldReplace = false;
							break;
					}
				}
			}
		}

		/// <summary>
		/// Set by the replace option or interactive answer; when false, Run only greps and formats.
		/// </summary>
		private bool replace = false;

		/// <summary>
		/// Suppresses the progress line, the per-match confirmation and the replace and overwrite
		/// questions, which are all answered yes.
		/// </summary>
		private bool silent = false;
		
		/// <summary>
		/// Starts true and is cleared by any option other than culture.
		/// </summary>
		private bool interactive = true;

		/// <summary>
		/// Set by the interactive option, to prompt even when other options were given.
		/// </summary>
		private bool forceInteractive = false;

		/// <summary>
		/// Boolean options given without a value mean true; otherwise Boolean.Parse must accept the
		/// value, and a failure becomes an InvalidFieldException carrying the option name, which
		/// Main prints.
		/// </summary>
		protected override void ProcessCommandLine(string name, string value)
		{
			if(name.ToLower() != "culture")
				interactive = false;

			switch(name.ToLower())
			{
				case "format":
					try
					{
						formatter = new GrepResultFormatter(value);
					}
					catch(Exception ex)
					{
						throw new InvalidFieldException(
							String.Format(TextResource.Load("formatInvalid"), value),
							name, ex);
					}
					break;

				case "output":
					outputFileName = value;
					break;

				case "interactive":
					if(value == String.Empty)
					{
						forceInteractive = true;
						break;
					}
					try
					{
						forceInteractive = Boolean.Parse(value);
					}
					catch(Exception ex)
					{
						throw new InvalidFieldException(
							String.Format(TextResource.Load("interactiveInvalid"), value),
							name, ex);
					}
					break;

				case "replace":
					if(value == String.Empty)
					{
						replace = true;
						break;
					}
					try
					{
						replace = Boolean.Parse(value);
					}
					catch(Exception ex)
					{
						throw new InvalidFieldException(
							String.Format(TextResource.Load("replaceInvalid"), value),
							name, ex);
					}
					break;

				case "silent":
					if(value == String.Empty)
					{
						silent = true;
						break;
					}
					try
					{
						silent = Boolean.Parse(value);
					}
					catch(Exception ex)
					{
						throw new InvalidFieldException(
							String.Format(TextResource.Load("silentInvalid"), value),
							name, ex);
					}
					break;

				// Prints usage and each plugin's details and evaluators, skipping the assembly
				// that holds Plugins, then throws CanceledException so Main exits without running.
				case "?":
					Console.WriteLine(TextResource.Load("usage"));
					
					foreach(Assembly plugin in Plugins.Assemblies)
					{
						if(plugin == typeof(CybeRix.Greplace.Plugins).Assembly)
							continue;

						AssemblyPluginInformationAttribute info = Plugins.GetInformation(plugin);
						// Localized attributes are given their plugin assembly before their text
						// is read.
						if(info is ILocalizedAttribute)
						{
							ILocalizedAttribute localized = info as ILocalizedAttribute;
							localized.Assembly = plugin;
						}

						Console.WriteLine(" {0}", info.Name);
						if(info.Description != null && info.Description != String.Empty)
							Console.WriteLine("  {0}", info.Description);
						if(info.Copyright != null && info.Copyright != String.Empty)
							Console.WriteLine("  {0}", info.Copyright);
						if(info.Url != null && info.Url != String.Empty)
							Console.WriteLine("  {0}", info.Url);
						Console.WriteLine("");

						Type[] types = Plugins.GetEvaluators(plugin);
						for(int i=0; i<types.Length; ++i)
						{
							Type type = types[i];

							object[] attrs = type.GetCustomAttributes(typeof(EvaluatorAttribute), true);
							if(attrs.Length > 0)
							{
								EvaluatorAttribute evalattr = attrs[0] as EvaluatorAttribute;
								if(evalattr is ILocalizedAttribute)
								{
									ILocalizedAttribute localized = evalattr as ILocalizedAttribute;
									localized.Assembly = plugin;
								}
								Console.WriteLine("  {0}", evalattr.Name);
							}

							attrs = type.GetCustomAttributes(typeof(EvaluatorUsageAttribute), true);
							foreach(EvaluatorUsageAttribute useattr in attrs)
							{
								if(useattr is ILocalizedAttribute)
								{
									ILocalizedAttribute localized = useattr as ILocalizedAttribute;
									localized.Assembly = plugin;
								}
								// Width is counted in bytes of Encoding.Default so captions are
								// padded to 24 columns: a 10-byte caption gets 14 spaces, and one
								// longer than 24 gets none.
								int captionLength = Encoding.Default.GetByteCount(useattr.Caption);
								Console.WriteLine("   {0}{1} {2}", useattr.Caption,
									captionLength > 24 ? "" : new string(' ', 24 - captionLength),
									useattr.Sample);
							}
							// A blank line follows each evaluator that has usage lines, and the
							// last evaluator.
							if(attrs.Length > 0 || i == types.Length - 1)
								Console.WriteLine("");
						}
					}
					throw new CanceledException();

				default:
					base.ProcessCommandLine(name, value);
					break;
			}
		}

		/// <summary>
		/// The resource key is "confirmReplace" followed by the type's name. An answer starting
		/// with "y" replaces, "a" aborts, and anything else skips. A second letter "a" sets forAll,
		/// so "ya" means yes to all and "na" no to all.
		/// </summary>
		public override ReplaceBehavior ConfirmReplace(ReplaceType type, string currentFile, string newFile, out bool forAll)
		{
			if(silent)
			{
				forAll = true;
				return ReplaceBehavior.Yes;
			}

			Console.Write(TextResource.Load("confirmReplace" + type), currentFile, newFile);
			string inputText = Console.ReadLine().ToLower();
			ReplaceBehavior behavior;
			if(inputText.StartsWith("y"))
				behavior = ReplaceBehavior.Yes;
			else if(inputText.StartsWith("a"))
			{
				// Aborting ends the whole replace, as the window program's Cancel does.
				GreplaceOption.Canceled = true;
				throw new CanceledException();
			}
			else
				behavior = ReplaceBehavior.No;
			
			// Reached only for yes or no, since an abort has already thrown.
			if(inputText.Length >= 2 && inputText[1] == 'a')
				forAll = true;
			else
				forAll = false;

			return behavior;
		}

		/// <summary>
		/// Same answer scheme as ConfirmReplace without the abort choice: "y" overwrites, anything
		/// else declines, and a second letter "a" applies the answer to all.
		/// </summary>
		public override OverwriteBehavior ConfirmOverwrite(OverwriteType type, string filePath, out bool forAll)
		{
			if(silent)
			{
				forAll = true;
				return OverwriteBehavior.Yes;
			}

			Console.Write(TextResource.Load("confirmOverwrite" + type), filePath);
			string inputText = Console.ReadLine().ToLower();
			OverwriteBehavior behavior;
			if(inputText.StartsWith("y"))
				behavior = OverwriteBehavior.Yes;
			else
				behavior = OverwriteBehavior.No;
			
			if(inputText.Length >= 2 && inputText[1] == 'a')
				forAll = true;
			else
				forAll = false;

			return behavior;
		}

		/// <summary>
		/// Null means no report is produced.
		/// </summary>
		private GrepResultFormatter formatter = null;

		/// <summary>
		/// Null sends the report to standard output at the end of Run.
		/// </summary>
		private string outputFileName = null;
	}
}
