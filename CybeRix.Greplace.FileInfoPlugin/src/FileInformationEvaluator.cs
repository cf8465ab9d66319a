/*
 * Expands file-information placeholders for a text replacement. Evaluate receives the placeholder
 * text after its prefix and picks a target path: either the text after a colon, or a path rebuilt
 * by GetFullPathOf from the grepped text's parent chain. It climbs one directory for each leading
 * "parent-", then dispatches on a keyword to return a name, path, size, entry count, timestamp or
 * version string. An optional argument comes as a bracketed tail whose first and last characters
 * are dropped. The static constructor fills FileVersionMap, which the version formatter reads, and
 * any exception yields an empty string.
 */
using System;
using System.IO;
using System.Reflection;
using System.Collections;
using System.Diagnostics;
using System.Text.RegularExpressions;
using CybeRix.Greplace.FileInfoPlugin;

namespace CybeRix.Greplace.FileInfoPlugin
{
	/// <summary>
	/// The usage samples show the keyword syntax that Evaluate parses below.
	/// </summary>
	[
	LocalizedEvaluator("fileEvaluator", "file"),

    LocalizedEvaluatorUsage("fileName",                "${file:name}"),

    LocalizedEvaluatorUsage("filePath",                "${file:path}"),

    LocalizedEvaluatorUsage("fileCreationTime",        "${file:time-create}"),
    LocalizedEvaluatorUsage("fileLastWriteTime",       "${file:time-write}"),
    LocalizedEvaluatorUsage("fileLastAccessTime",      "${file:time-access}"),

    LocalizedEvaluatorUsage("fileCount",               "${file:count(*.*)}"),

    LocalizedEvaluatorUsage("fileParentInformation",   "${file:parent- }"),
    LocalizedEvaluatorUsage("fileParentPath",          "${file:parent-path}"),

    LocalizedEvaluatorUsage("fileGrandparentInformation", "${file:parent-parent- }"),

    LocalizedEvaluatorUsage("fileVersion",             "${file:version(fM.fm.fB.fP)}"),
    LocalizedEvaluatorUsage("fileSize",                "${file:size}")
	]
    public class FileInformationEvaluator : IEvaluator
    {
        /// <summary>
        /// Maps version-format tokens to FileVersionInfo properties, both two-letter aliases such
        /// as "fM" and every public property name; it is filled once by the static constructor and
        /// only read afterwards.
        /// </summary>
        static readonly Hashtable FileVersionMap = new Hashtable();
        public string Evaluate(IGreppedText text, Match match, string input)
        {
            try
            {
                string file;
                // Only the first colon splits, so the path argument may itself contain colons: for
                // "name:C:\a\b.txt" the keyword is "name" and the file is "C:\a\b.txt".
                int at = input.IndexOf(':');
                if (at >= 0)
                {
                    // substitute absolute path of the specified file.
                    file = input.Substring(at + 1);
                    input = input.Substring(0, at);
                }
                else
                {
                    // substitute absolute path of the target file.
                    file = GetFullPathOf(text.Parent);
                }

                // Each leading "parent-" moves one directory up: for "parent-parent-name" on
                // C:\a\b\c.txt the file becomes C:\a\b, then C:\a, and the result is "a".
                while (input.StartsWith("parent-"))
                {
                    file = Path.GetDirectoryName(file);
                    input = input.Substring("parent-".Length);
                }

                if (input == "size")
                {
                    // Directories and missing paths give an empty size instead of an exception;
                    // the length is read from a stream opened read-only.
                    if (!File.Exists(file))
                        return string.Empty;
                    using (FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read))
                        return stream.Length.ToString();
                }
                else if (input == "name")
                    return Path.GetFileName(file);
                else if (input == "path")
                    return file;

                else if (input.StartsWith("count"))
                {
                    // Counting needs an existing directory to enumerate, so a file path gives an
                    // empty result.
                    if (!Directory.Exists(file))
                        return string.Empty;

                    // The longer prefixes are tested before "count-dir" and "count-file" because
                    // those are prefixes of them; bare "count" counts both kinds.
                    bool isfile = false;
                    bool isdir = false;
                    // Both orders mean files plus folders.
                    if (input.StartsWith("count-dir-file"))
                    {
                        input = input.Substring("count-dir-file".Length);
                        isfile = true;
                        isdir = true;
                    }
                    else if (input.StartsWith("count-file-dir"))
                    {
                        input = input.Substring("count-file-dir".Length);
                        isfile = true;
                        isdir = true;
                    }
                    else if (input.StartsWith("count-dir"))
                    {
                        input = input.Substring("count-dir".Length);
                        isfile = false;
                        isdir = true;
                    }
                    else if (input.StartsWith("count-file"))
                    {
                        input = input.Substring("count-file".Length);
                        isfile = true;
                        isdir = false;
                    }
                    else
                    {
                        input = input.Substring("count".Length);
                        isfile = true;
                        isdir = true;
                    }
                    // With no argument every entry matches; otherwise the first and last
                    // characters (the brackets) are dropped, so "count-file(*.cs;*.txt)" yields
                    // the patterns "*.cs" and "*.txt".
                    if (input.Length == 0)
                        input = "*";
                    else
                        input = input.Substring(1, input.Length - 2);

                    string[] patterns = input.Split(';');
                    int total = 0;
                    // Per-pattern counts are added, so an entry matching two patterns is counted
                    // twice; the flags select directories only, files only, or both.
                    foreach (string pattern in patterns)
                    {
                        if (!isfile)
                            total += Directory.GetDirectories(file, pattern).Length;
                        else if (!isdir)
                            total += Directory.GetFiles(file, pattern).Length;
                        else
                            total += Directory.GetFileSystemEntries(file, pattern).Length;
                    }
                    return total.ToString();
                }
                else if (input.StartsWith("time"))
                {
                    FileSystemInfo fileInfo;
                    // Anything that is not an existing file is treated as a directory, so the same
                    // timestamp code serves folders.
                    if (!File.Exists(file))
                        fileInfo = new DirectoryInfo(file);
                    else
                        fileInfo = new FileInfo(file);

                    // This initial value is always replaced by one of the branches below.
                    DateTime time = DateTime.Now;
                    // "time-write", plain "time" and any other suffix select the last write time.
                    // The prefixes are checked in this order so that "time" is tested last.
                    if (input.StartsWith("time-create"))
                    {
                        input = input.Substring("time-create".Length);
                        time = fileInfo.CreationTime;
                    }
                    else if (input.StartsWith("time-access"))
                    {
                        input = input.Substring("time-access".Length);
                        time = fileInfo.LastAccessTime;
                    }
                    else
                    {
                        input = input.Substring(input.StartsWith("time-write") ? "time-write".Length : "time".Length);
                        time = fileInfo.LastWriteTime;
                    }

                    // The default is an ISO-like format with a time-zone offset;
                    // "time-create(yyyy)" passes "yyyy" to DateTime.ToString, giving only the
                    // year.
                    if (input.Length == 0)
                        input = "yyyy-MM-ddTHH:mm:sszzz";
                    else
                        input = input.Substring(1, input.Length - 2);

                    return time.ToString(input);
                }
                else if (input.StartsWith("version"))
                {
                    input = input.Substring("version".Length);
                    if (input.Length == 0)
                        input = "fM.fm.fB.fP";
                    else
                        input = input.Substring(1, input.Length - 2);

                    FileVersionInfo info = FileVersionInfo.GetVersionInfo(file);
                    string result = "";
                    // The format is consumed from the front: quoted text is copied without its
                    // quotes, a backslash copies the next character literally, a known token is
                    // replaced by its property value, and any other character is copied as is.
                    while (input.Length != 0)
                    {
                        if (input[0] == '"')
                        {
                            int close = input.IndexOf('"', 1);
                            // An unclosed quote copies the rest, opening quote included, and ends
                            // formatting.
                            if (close < 0)
                            {
                                result += input;
                                break;
                            }
                            result += input.Substring(1, close - 1);
                            input = input.Substring(close + 1);
                        }
                        else if (input[0] == '\'')
                        {
                            int close = input.IndexOf('\'', 1);
                            if (close < 0)
                            {
                                result += input;
                                break;
                            }
                            result += input.Substring(1, close - 1);
                            input = input.Substring(close + 1);
                        }
                        else if (input[0] == '\\')
                        {
                            // A lone trailing backslash is dropped.
                            if (input.Length == 1)
                            {
                                input = "";
                                break;
                            }
                            else
                            {
                                result += input[1];
                                input = input.Substring(2);
                                continue;
                            }
                        }
                        else
                        {
                            bool isMatch = false;
                            // The first key found that starts the remaining format wins; Hashtable
                            // enumeration order is not defined, so when one key is a prefix of
                            // another either may match.
                            foreach (string key in FileVersionMap.Keys)
                            {
                                if (input.StartsWith(key))
                                {
                                    input = input.Substring(key.Length);
                                    // A null property value adds nothing to the concatenation.
                                    result += ((PropertyInfo)FileVersionMap[key]).GetValue(info, new object[0]);
                                    isMatch = true;
                                    break;
                                }
                            }

                            // Unmatched characters, such as the dots in the default format, are
                            // copied through one at a time.
                            if (!isMatch)
                            {
                                result += input[0];
                                input = input.Substring(1);
                                continue;
                            }
                        }
                    }
                    return result;
                }
                else
                    return string.Empty;
            }
            catch
            {
                // Any failure, such as an unreadable file, a bad pattern or an invalid date
                // format, becomes an empty substitution instead of an exception.
                return string.Empty;
            }
        }

        /// <summary>
        /// Registers the short aliases first, then every public property of FileVersionInfo under
        /// its own name, so "fM" and "FileMajorPart" resolve to the same property.
        /// </summary>
        static FileInformationEvaluator()
        {
            FileVersionMap["fM"] = typeof(FileVersionInfo).GetProperty("FileMajorPart");
            FileVersionMap["fm"] = typeof(FileVersionInfo).GetProperty("FileMinorPart");
            FileVersionMap["fB"] = typeof(FileVersionInfo).GetProperty("FileBuildPart");
            FileVersionMap["fP"] = typeof(FileVersionInfo).GetProperty("FilePrivatePart");
            FileVersionMap["fD"] = typeof(FileVersionInfo).GetProperty("FileDescription");
            FileVersionMap["fN"] = typeof(FileVersionInfo).GetProperty("FileName");
            FileVersionMap["fV"] = typeof(FileVersionInfo).GetProperty("FileVersion");
            FileVersionMap["pM"] = typeof(FileVersionInfo).GetProperty("ProductMajorPart");
            FileVersionMap["pm"] = typeof(FileVersionInfo).GetProperty("ProductMinorPart");
            FileVersionMap["pB"] = typeof(FileVersionInfo).GetProperty("ProductBuildPart");
            FileVersionMap["pP"] = typeof(FileVersionInfo).GetProperty("ProductPrivatePart");
            FileVersionMap["pN"] = typeof(FileVersionInfo).GetProperty("ProductName");
            FileVersionMap["pV"] = typeof(FileVersionInfo).GetProperty("ProductVersion");

            foreach (System.Reflection.PropertyInfo pi in typeof(FileVersionInfo).GetProperties())
            {
                FileVersionMap[pi.Name] = pi;
            }
        }

        /// <summary>
        /// Rebuilds the path by recursing to the root and combining each Name on the way back; the
        /// root contributes its Name alone.
        /// </summary>
        private static string GetFullPathOf(IGreppedPath path)
        {
            if (path.Parent != null)
                return Path.Combine(GetFullPathOf(path.Parent), path.Name);
            else
                return path.Name;
        }
    }
}
