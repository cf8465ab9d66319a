/*
 * Splits one text file into segments for replacement: plain text between regex matches, and match
 * segments that carry the line number, column, offset, and the text before and after the match on
 * its line. GrepContents reads the whole file into memory through ReadFile, picks an encoding with
 * DetectEncoding, and maps offsets to lines with GetLineHeads. ReplaceContents must run after
 * grepping, because it relies on the encoding and last-write time recorded then. It writes every
 * segment back, asking first about files changed since the read and about hidden or read-only
 * files.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections;

namespace CybeRix.Greplace.GreppedDatas
{
	/// <summary>
	/// Represents a file.
	/// </summary>
	public class GreppedFile : GreppedPath, IGreppedFile
	{
		/// <summary>
		/// Gets Texts.
		/// </summary>
		public ArrayList Texts
		{
			get { return Contents; }
		}

		/// <summary>
		/// Gets the encoding of the file.
		/// </summary>
		public Encoding Encoding
		{
			get { return encoding; }
		}
		private Encoding encoding;

		/// <summary>
		/// Initialize new instatnce of GreppedFile class
		/// </summary>
		/// <param name="parent">The <see cref="GreppedDirectory"/> of the directory.</param>
        /// <param name="name">The name of the directory.</param>
		public GreppedFile(GreppedDirectory parent, string name, bool allowRename)
			: base(parent, name, allowRename)
		{
		}

		/// <summary>
		/// Grep the file.
		/// </summary>
		protected override void GrepContents()
		{
			// When contents are not a grep target, Texts stays empty and only the name can be
			// replaced.
			if ((GreplaceOption.GrepTarget & GrepTargets.Contents) == 0)
			{
				return;
			}

			Stream inputStream = ReadFile();
			// A null stream means the file could not be read or holds a zero byte, so it gets no
			// content segments.
			if (inputStream == null)
			{
				return;
			}

			string text;
			// Byte-order-mark detection is on here too, so a mark in the file overrides the
			// detected encoding, and CurrentEncoding after the read is what gets written back.
			using (StreamReader sr = new StreamReader(inputStream, DetectEncoding(inputStream), true))
			{
				text = sr.ReadToEnd();
				encoding = sr.CurrentEncoding;
			}

			inputStream.Close();

			int[] lines = GetLineHeads(text);
			int currentLine = 0;
			int last = 0;
			MatchCollection matches = GreplaceOption.GrepRegex.Matches(text);
			int line = 0;
			for (int j = 0; j < matches.Count; j++)
			{
				// Cancellation is checked on matches 0, 100, 200 and so on.
				if ((j % 100) == 0)
				{
					GreplaceOption.CheckCancel();
				}

				Match match = matches[j];
				if (match.Index != last)
				{
					Texts.Add(new GreppedText(this, text.Substring(last, match.Index - last)));
				}
				// lines holds the start of every line plus a final entry with the text length, which
				// is never taken as a line start, even by an empty match at the end of the text.
				while (currentLine + 2 < lines.Length && lines[currentLine + 1] <= match.Index)
				{
					line++;
					currentLine++;
				}
				int matchLine = line;
				int lineStart = lines[currentLine];
				// Moves past lines that a multi-line match spans, so later matches keep correct
				// line numbers. The loop stops by the final entry, since no match ends beyond the
				// text length.
				while (lines[currentLine + 1] < (match.Index + match.Length))
				{
					line++;
					currentLine++;
				}
				int nextLine = currentLine + 1;
				int matchEnd = match.Index + match.Length;
				// The after-text runs to the next line head, so it includes the line's '\n'. For
				// match "a" in "ab\ncd" it is "b\n".
				GreppedText greppedData = new GreppedText(this, match, matchLine + 1, match.Index - lineStart, match.Index, text.Substring(lineStart, match.Index - lineStart),
					text.Substring(matchEnd, lines[nextLine] - matchEnd));
				greppedData.Number = j;
				Texts.Add(greppedData);
				last = match.Index + match.Length;
			}
			// With no matches the whole text becomes one plain segment, and an empty file yields
			// none.
			if (last < text.Length)
			{
				Texts.Add(new GreppedText(this, text.Substring(last)));
			}
		}

		#region ReadFile
		/// <summary>
		/// Set at read time, compared before writing to detect outside changes, and refreshed after
		/// each write.
		/// </summary>
		DateTime lastWriteTime;

		private Stream ReadFile()
		{
			MemoryStream outputStream = new MemoryStream();

			try
			{
				lastWriteTime = File.GetLastWriteTime(FullPathBeforeReplace);
				using (FileStream inputStream = new FileStream(FullPathBeforeReplace, FileMode.Open, FileAccess.Read))
				{
					// A zero-length file gets a zero-length buffer, the loop never runs, and an
					// empty stream is returned.
					byte[] buffer = new byte[Math.Min(1024, inputStream.Length)];
					while (inputStream.Position < inputStream.Length)
					{
						// The last chunk shrinks the buffer to the remaining bytes, so a 2500-byte
						// file is read as 1024, 1024 and 452.
						if (inputStream.Position + buffer.Length > inputStream.Length)
						{
							buffer = new byte[inputStream.Length - inputStream.Position];
						}
						inputStream.Read(buffer, 0, buffer.Length);
						for (int i = 0, n = buffer.Length; i < n; i++)
						{
							if (buffer[i] == 0)
							{
								return null;
							}
						}
						outputStream.Write(buffer, 0, buffer.Length);
					}
				}
			}
			catch
			{
				// Any failure, such as a missing or locked file, is treated like a binary file.
				return null;
			}

			outputStream.Position = 0;
			return outputStream;
		}

		/// <summary>
		/// With auto-detect on, the text is read as ASCII and each detector tried in turn. The
		/// first match whose value Encoding.GetEncoding accepts wins, and rejected names move on to
		/// the next detector. Otherwise Peek forces a read so that a byte-order mark can set
		/// CurrentEncoding, and without one the option's default stays.
		/// </summary>
		private Encoding DetectEncoding(Stream inputStream)
		{
			Encoding defaultEncoding = GreplaceOption.DefaultEncoding;
			StreamReader sr = new StreamReader(inputStream, Encoding.ASCII, true);
			if (GreplaceOption.AutoDetectEncoding && sr.CurrentEncoding == Encoding.ASCII)
			{
				string text = sr.ReadToEnd();
				Match match = Match.Empty;
				foreach (Regex detector in GreplaceOption.EncodingDetectors)
				{
					if (detector != null)
					{
						match = detector.Match(text);
						if (match.Success)
						{
							try
							{
								defaultEncoding = Encoding.GetEncoding(match.Value);
							}
							catch
							{
								continue;
							}
							break;
						}
					}
				}
			}
			else
			{
				sr.Peek();
				if (sr.CurrentEncoding != Encoding.ASCII)
				{
					defaultEncoding = sr.CurrentEncoding;
				}
			}
			// sr is left undisposed, which keeps inputStream open for the caller's reader, and
			// that reader starts from this rewound position.
			inputStream.Seek(0, SeekOrigin.Begin);
			return defaultEncoding;
		}

		/// <summary>
		/// Collects the offset after each '\n' until IndexOf returns -1, making position 0. It
		/// doubles the array past 512 entries, then appends the text length. "ab\n" gives [0,3,3].
		/// </summary>
		private int[] GetLineHeads(string text)
		{
			int[] lines = new int[512];
			int i = 0;
			int position = 0;
			do
			{
				if (i >= lines.Length)
				{
					int[] temp = lines;
					lines = new int[temp.Length * 2];
					temp.CopyTo(lines, 0);
				}
				lines[i++] = position;
				position = text.IndexOf('\n', position) + 1;
			} while (position > 0);
			// Fits the array to the line starts and the end entry, so its length tells where they end.
			Array.Resize(ref lines, i + 1);
			lines[i] = text.Length;
			return lines;
		}
		#endregion

		#region ReplaceContents
		/// <summary>
		/// Replace the file contents.
		/// </summary>
        protected override void ReplaceContents()
        {
            if (!CanReplaceContents || !ShouldReplaceContents)
            {
                return;
            }

            FileInfo fileInfo = new FileInfo(FullPathBeforeReplace);
            // The original attributes are kept so the finally block can restore Hidden and
            // ReadOnly after they are cleared for writing.
            FileAttributes fileAttributes = fileInfo.Attributes;
            try
            {
                // Anything but Yes leaves a file that was modified after the grep untouched.
                if ((fileInfo.LastWriteTime > lastWriteTime) && (ConfirmOverwrite(OverwriteType.Updated) != OverwriteBehavior.Yes))
                {
                    return;
                }
            }
            catch (UnauthorizedAccessException)
            {
                return;
            }
            try
            {
                // An existing backup is never overwritten, so it keeps the content from before the
                // first replace.
                if (GreplaceOption.MakeBackup && !FileSystem.Exists(BackupPathBeforeReplace))
                {
                    FileSystem.Copy(FullPathBeforeReplace, BackupPathBeforeReplace);
                }

                if ((fileInfo.Attributes & FileAttributes.Hidden) != 0)
                {
                    if (ConfirmOverwrite(OverwriteType.Hidden) != OverwriteBehavior.Yes)
                    {
                        return;
                    }
                    fileInfo.Attributes = fileInfo.Attributes & ~FileAttributes.Hidden;
                }
                if ((fileInfo.Attributes & FileAttributes.ReadOnly) != 0)
                {
                    if (ConfirmOverwrite(OverwriteType.Readonly) != OverwriteBehavior.Yes)
                    {
                        return;
                    }
                    fileInfo.Attributes = fileInfo.Attributes & ~FileAttributes.ReadOnly;
                }
                // The whole file is rewritten, each segment emitting its BeforeReplace after its
                // own Replace call.
                using (StreamWriter sw = new StreamWriter(FullPathBeforeReplace, false, Encoding))
                {
                    foreach (GreppedText text in Texts)
                    {
                        text.Replace();
                        sw.Write(text.BeforeReplace);
                    }
                }
            }
            catch (UnauthorizedAccessException)
            {
            }
            finally
            {
                // Refreshing the timestamp stops this program's own write from counting as an
                // outside change on a later replace.
                fileInfo.Attributes = fileAttributes;
                lastWriteTime = File.GetLastWriteTime(FullPathBeforeReplace);
            }
        }
        /// <summary>
        /// Confirm whether CybeRix.Greplace overwrite the target.
        /// </summary>
        /// <param name="type">Type of target.</param>
        private OverwriteBehavior ConfirmOverwrite(OverwriteType type)
        {
            // When the user asks to remember a choice, it is stored for that type, so later files
            // skip the prompt. An unknown setting throws.
            switch (GreplaceOption.OverwriteBehaviors[type])
            {
                case OverwriteBehavior.Confirm:
                    bool memory;
                    OverwriteBehavior behavior = GreplaceOption.Application.ConfirmOverwrite(type, FullPathBeforeReplace, out memory);
                    if (memory)
                    {
                        GreplaceOption.OverwriteBehaviors[type] = behavior;
                    }
                    return behavior;
                case OverwriteBehavior.No:
                    return OverwriteBehavior.No;
                case OverwriteBehavior.Yes:
                    return OverwriteBehavior.Yes;
                default:
                    throw new Exception();
            }
        }
        #endregion
    }
}
