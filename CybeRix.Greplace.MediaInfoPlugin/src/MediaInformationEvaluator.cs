/*
 * Resolves media placeholders to properties of a media file through the native wrapper in
 * MediaInfo. Evaluate splits its argument into a property name, an optional file path and an
 * optional default, then loads the file. It reads the property under a native key taken from a
 * static alias table, trying suffixed fallback keys until one is non-empty, and reshapes some
 * values by name. Every call reloads the file, which replaces whatever the native library held
 * before.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;

namespace CybeRix.Greplace.MediaInfoPlugin
{
	[
		LocalizedEvaluator("mediaEvaluator", "media"),
		LocalizedEvaluatorUsage("fileName", "${media:file-name}"),
		LocalizedEvaluatorUsage("fileExt", "${media:file-ext}"),
		LocalizedEvaluatorUsage("filePath", "${media:file-path}"),
		LocalizedEvaluatorUsage("fileSize", "${media:file-size}"),
		LocalizedEvaluatorUsage("type", "${media:type}"),
		LocalizedEvaluatorUsage("format", "${media:format}"),
		LocalizedEvaluatorUsage("duration", "${media:duration}"),
		LocalizedEvaluatorUsage("title", "${media:title}"),
		LocalizedEvaluatorUsage("artist", "${media:artist}"),
		LocalizedEvaluatorUsage("album", "${media:album}"),
		LocalizedEvaluatorUsage("comment", "${media:comment}"),
		LocalizedEvaluatorUsage("creationTime", "${media:creation-time}"),
		LocalizedEvaluatorUsage("genre", "${media:genre}"),
		LocalizedEvaluatorUsage("copyright", "${media:copyright}"),
		LocalizedEvaluatorUsage("software", "${media:software}"),
		LocalizedEvaluatorUsage("composer", "${media:composer}"),
		LocalizedEvaluatorUsage("originalArtist", "${media:artist-original}"),
		LocalizedEvaluatorUsage("url", "${media:url}"),
		LocalizedEvaluatorUsage("source", "${media:source}"),
		LocalizedEvaluatorUsage("enginieer", "${media:enginieer}"),
		LocalizedEvaluatorUsage("track", "${media:track}"),
		LocalizedEvaluatorUsage("subject", "${media:subject}"),
		LocalizedEvaluatorUsage("aviVersion", "${media:avi-version}"),
		LocalizedEvaluatorUsage("albumUrl", "${media:url-album}"),
		LocalizedEvaluatorUsage("relatedUrl", "${media:url-related}"),
	]
	public class MediaInformationEvaluator: IEvaluator
	{
		// Several names share one native key: file-size and file-size-byte map to SIZ1, and all
		// three duration names map to TIME. Evaluate tells them apart afterwards by the name that
		// was asked for.
		private static Hashtable stringTable;

		static MediaInformationEvaluator()
		{
			stringTable = new Hashtable();
			stringTable["file-name"] = "FILE";
			stringTable["file-ext"] = "FEXT";
			stringTable["file-path"] = "PATH";
			stringTable["file-size"] = "SIZ1";
			stringTable["file-size-byte"] = "SIZ1";
			stringTable["file-size-kb"] = "SIZK";
			stringTable["file-size-mb"] = "SIZM";
			stringTable["format"] = "AFMT";
			stringTable["format-video"] = "VFMT";
			stringTable["format-audio"] = "AFMT";
			stringTable["duration"] = "TIME";
			stringTable["duration-sec"] = "TIME";
			stringTable["duration-format"] = "TIME";
			stringTable["title"] = "INAM";
			stringTable["artist"] = "IART";
			stringTable["album"] = "IPRD";
			stringTable["comment"] = "ICMT";
			stringTable["creation-time"] = "ICRD";
			stringTable["genre"] = "IGNR";
			stringTable["copyright"] = "ICOP";
			stringTable["software"] = "ISFT";
			stringTable["composer"] = "COMP";
			stringTable["artist-original"] = "OART";
			stringTable["url"] = "URL";
			stringTable["source"] = "ISRC";
			stringTable["enginieer"] = "IENG";
			stringTable["track"] = "TRACK";
			stringTable["subject"] = "ISBJ";
			stringTable["avi-version"] = "AVIV";
			stringTable["url-album"] = "URL1";
			stringTable["url-related"] = "URL2";
		}

		public string Evaluate(IGreppedText text, Match match, string input)
		{
			try {
				// The argument has the form name[:path][|default]. The first '|' splits off the
				// default, and only after that is the name separated from the path.
				int index = input.IndexOf('|');
				string defaultValue = index < 0? String.Empty: input.Substring(index + 1);
				if(index >= 0) {
					input = input.Substring(0, index);
				}
				// The first ':' separates name from path, so a drive colon stays in the path:
				// 'title:C:\a.mp3|none' yields name 'title', path 'C:\a.mp3' and default 'none'.
				index = input.IndexOf(':');
				string filePath;
				// Without a path the file comes from the text's parent, and a parent that is not
				// an IGreppedFile gives an empty string, not the default.
				if(index < 0) {
					if(!(text.Parent is IGreppedFile)) {
						return String.Empty;
					}
					filePath = MediaInformationEvaluator.GetFullPathOf(text.Parent);
				} else {
					filePath = input.Substring(index + 1);
					input = input.Substring(0, index);
				}
				// A failed load returns the default.
				if(MediaInfo.Load(filePath, null) == false) {
					return defaultValue;
				}
				// The type comes only from the native type code. Unknown and any unlisted code
				// fall back to the default.
				if(input == "type") {
					switch(MediaInfo.GetMediaType()) {
						case MediaType.Unknown: return defaultValue;
						case MediaType.Mp3: return "MP3";
						case MediaType.Wav: return "WAVE";
						case MediaType.Avi: return "AVI";
						case MediaType.Vqf: return "VQF";
						case MediaType.WindowsMedia: return "Windows Media";
						case MediaType.OGG: return "OGG";
						case MediaType.APE: return "APE";
						default: return defaultValue;
					}
				}
				string value;
				// This branch bypasses the table and joins the audio and video formats, adding a
				// space only when both are non-empty. Audio 'A' with video 'V' gives 'A V', and
				// audio alone gives 'A'. If both are null, the result is empty and falls to the
				// default.
				if(input == "format") {
					string valueAudio;
					string valueName = "AFMT";
					value = MediaInfo.GetMediaInfo(valueName);
					if(value == null || value == String.Empty) {
						value = MediaInfo.GetMediaInfo(valueName + "_rmp");
					}
					if(value == null || value == String.Empty) {
						value = MediaInfo.GetMediaInfo(valueName + "_v2");
					}
					if(value == null || value == String.Empty) {
						value = MediaInfo.GetMediaInfo(valueName + "_v1");
					}
					valueAudio = value;
					valueName = "VFMT";
					value = MediaInfo.GetMediaInfo(valueName);
					if(value == null || value == String.Empty) {
						value = MediaInfo.GetMediaInfo(valueName + "_rmp");
					}
					if(value == null || value == String.Empty) {
						value = MediaInfo.GetMediaInfo(valueName + "_v2");
					}
					if(value == null || value == String.Empty) {
						value = MediaInfo.GetMediaInfo(valueName + "_v1");
					}
					if(valueAudio != null && valueAudio != String.Empty && value != null && value != String.Empty) {
						valueAudio += " ";
					}
					value = valueAudio + value;
				} else {
					string valueName = input;
					// Names missing from the table go to the library unchanged, so native keys can
					// also be used directly.
					string tagAliasString = MediaInformationEvaluator.stringTable[input] as string;
					if(tagAliasString != null) {
						valueName = tagAliasString;
					}
					// Each null or empty result moves on to the next key, plain first and then
					// _rmp, _v2 and _v1. The first non-empty value wins, and the format branch
					// uses the same chain.
					value = MediaInfo.GetMediaInfo(valueName);
					if(value == null || value == String.Empty) {
						value = MediaInfo.GetMediaInfo(valueName + "_rmp");
					}
					if(value == null || value == String.Empty) {
						value = MediaInfo.GetMediaInfo(valueName + "_v2");
					}
					if(value == null || value == String.Empty) {
						value = MediaInfo.GetMediaInfo(valueName + "_v1");
					}
					if(value != null && value != String.Empty) {
						// Only file-size strips thousands separators, so '1,234,567' becomes
						// '1234567'. file-size-byte keeps them.
						if(input == "file-size")
							value = value.Replace(",", "");
						else if(input.StartsWith("duration")) {
							// Every duration name, plain duration included, keeps only the text
							// between the first '(' and 'sec)', so 'x (245sec)' leaves '245'.
							index = value.IndexOf("(");
							if(index >= 0)
								value = value.Substring(index + 1);
							index = value.IndexOf("sec)");
							if(index >= 0)
								value = value.Substring(0, index);
							// duration-sec reformats with "N", giving '245.00' under an en-US
							// culture. duration-format gives '00:04:05' for 245. A non-integer
							// makes int.Parse throw.
							if(input == "duration-sec")
								value = int.Parse(value).ToString("N");
							else if(input == "duration-format")
								value = TimeSpan.FromSeconds(double.Parse(value)).ToString();
						}
					}
				}
				// An empty result from any branch falls back to the default.
				if(value == null || value == String.Empty) {
					value = defaultValue;
				}
				return value;
			} catch {
				return String.Empty;
			}
		}

		// Recurses up the Parent chain and joins names from the root down, so 'C:\', 'music' and
		// 'a.mp3' give 'C:\music\a.mp3'.
		private static string GetFullPathOf(IGreppedPath path)
		{
			if(path.Parent != null) {
				return System.IO.Path.Combine(MediaInformationEvaluator.GetFullPathOf(path.Parent), path.Name);
			} else {
				return path.Name;
			}
		}
	}
}
