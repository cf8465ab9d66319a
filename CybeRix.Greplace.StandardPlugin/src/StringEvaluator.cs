/*
 * Applies a chain of text conversions to input of the form "modes:text". The modes are separated
 * by hyphens and run left to right, each on the previous result. Length and case changes use .NET
 * string methods. Width, kana and Chinese conversions call the Win32 LCMapStringW with the current
 * culture's LCID and write into one shared StringBuilder. Unknown modes leave the text unchanged,
 * and input without a colon gives an empty string.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using System.Globalization;

namespace CybeRix.Greplace.StandardPlugin
{
	[LocalizedEvaluator("stringEvaluator", "string")]
	[LocalizedEvaluatorUsage("stringLength", "${string:length: }")]
	[LocalizedEvaluatorUsage("stringCaseLower", "${string:lower: }")]
	[LocalizedEvaluatorUsage("stringCaseUpper", "${string:upper: }")]
	[LocalizedEvaluatorUsage("stringWidthWiden", "${string:widen: }")]
	[LocalizedEvaluatorUsage("stringWidthNarrow", "${string:narrow: }")]
	[LocalizedEvaluatorUsage("stringJapaneseHiragana", "${string:hiragana: }")]
	[LocalizedEvaluatorUsage("stringJapaneseKatakana", "${string:katakana: }")]
	[LocalizedEvaluatorUsage("stringJapaneseHalfKatakana", "${string:katakana-narrow: }")]
	[LocalizedEvaluatorUsage("stringChineseSimplify", "${string:simplify: }")]
	[LocalizedEvaluatorUsage("stringChineseTraditional", "${string:traditional: }")]
	public class StringEvaluator : IEvaluator
	{
		/// <summary>
		/// These values mirror the Win32 LCMAP_ flags passed as dwMapFlags.
		/// </summary>
		private enum LCMAP : uint
		{
			LOWERCASE = 0x00000100,

			UPPERCASE = 0x00000200,

			SORTKEY = 0x00000400,

			BYTEREV = 0x00000800,

			HIRAGANA = 0x00100000,         // map katakana to hiragana

			KATAKANA = 0x00200000,         // map hiragana to katakana

			HALFWIDTH = 0x00400000,         // map double byte to single byte

			FULLWIDTH = 0x00800000,         // map single byte to double byte

			LINGUISTIC_CASING = 0x01000000,         // use linguistic rules for casing

			SIMPLIFIED_CHINESE = 0x02000000,         // map traditional chinese to simplified chinese

			TRADITIONAL_CHINESE = 0x04000000,         // map simplified chinese to traditional chinese
		}

		// The wide form: the buffer counts characters, so a widened text fits whatever the platform's ANSI code page.
		[DllImport("kernel32.dll", CharSet = CharSet.Unicode, EntryPoint = "LCMapStringW")]
		private static extern int LCMapString ( int Locale, LCMAP dwMapFlags, string lpSrcStr,
			int cchSrc, StringBuilder lpDestStr, int cchDest );

		public string Evaluate ( IGreppedText text, Match match, string input )
		{
			// Only the first colon separates the modes, so the text itself may contain colons.
			int colon = input.IndexOf(':');
			if ( colon == -1 ) return string.Empty;

			// "katakana-narrow" splits into "katakana" then "narrow", so the text is first mapped
			// to katakana and then to half width.
			string[] modes = input.Substring( 0, colon ).Split('-');
			string result = input.Substring( colon+1 );
			int locale = CultureInfo.CurrentCulture.LCID;

			// The size is twice the length plus one for the terminating null; cchSrc of -1 tells
			// LCMapStringW the source is null-terminated.
			StringBuilder dest = new StringBuilder( result.Length * 2 + 1 );

			for ( int i = 0 ; i < modes.Length ; ++i )
			{
				switch ( modes[i] )
				{
					case "length":
						// This counts UTF-16 characters of the result so far, so "upper-length"
						// measures the uppercased text.
						result = result.Length.ToString();
						break;

					case "lower":
						result = result.ToLower();
						break;

					case "upper":
						result = result.ToUpper();
						break;

					case "widen":
						// Capacity is rechecked for each mode because an earlier mode may have
						// lengthened the result.
						dest.EnsureCapacity( result.Length * 2 + 1 );
						LCMapString( locale, LCMAP.FULLWIDTH, result, -1, dest, dest.Capacity );
						// Backslashes are turned into the fullwidth yen sign, and "narrow" maps
						// that sign back, so a backslash survives widen followed by narrow.
						result = dest.ToString().Replace( "\\", "￥" );
						break;

					case "narrow":
						dest.EnsureCapacity( result.Length * 2 + 1 );
						LCMapString( locale, LCMAP.HALFWIDTH, result, -1, dest, dest.Capacity );
						result = dest.ToString().Replace( "￥", "\\" );
						break;

					case "hiragana":
						dest.EnsureCapacity( result.Length * 2 + 1 );
						LCMapString( locale, LCMAP.HIRAGANA, result, -1, dest, dest.Capacity );
						// The return value of LCMapString is ignored, and the result is read
						// straight from the buffer.
						result = dest.ToString();
						break;

					case "katakana":
						dest.EnsureCapacity( result.Length * 2 + 1 );
						LCMapString( locale, LCMAP.KATAKANA, result, -1, dest, dest.Capacity );
						result = dest.ToString();
						break;

					case "simplify":
						dest.EnsureCapacity( result.Length * 2 + 1 );
						LCMapString( locale, LCMAP.SIMPLIFIED_CHINESE, result, -1, dest, dest.Capacity );
						result = dest.ToString();
						break;

					case "traditional":
						dest.EnsureCapacity( result.Length * 2 + 1 );
						LCMapString( locale, LCMAP.TRADITIONAL_CHINESE, result, -1, dest, dest.Capacity );
						result = dest.ToString();
						break;
				}
			}

			return result;
		}
	}
}
