/*
 * Formats a number with a .NET numeric format string from input shaped like "format:number",
 * splitting at the last colon so the format may itself contain colons.
 */
using System;
using System.Text.RegularExpressions;

namespace CybeRix.Greplace.StandardPlugin
{
	[LocalizedEvaluator("formatEvaluator", "format")]
	[LocalizedEvaluatorUsage("omitDecimals", "${format:#: }")]
	[LocalizedEvaluatorUsage("twoDecimalPlaces", "${format:#.##: }")]
	[LocalizedEvaluatorUsage("alwaysTwoDecimalPlaces", "${format:#.00: }")]
	[LocalizedEvaluatorUsage("threeDigitNumber", "${format:000: }")]
	public class FormatEvaluator : IEvaluator
	{
		#region Evaluate
		public string Evaluate ( IGreppedText text, Match match, string input )
		{
			int colon = input.LastIndexOf(':');
			if ( colon < 0 ) throw new Exception();

			string format = input.Substring( 0, colon );
			string number = input.Substring( colon+1 );
			// The number is parsed with NumberStyles.Any in the current culture; for example
			// "#.00:3.14159" gives "3.14".
			return decimal.Parse( number, System.Globalization.NumberStyles.Any ).ToString( format );
		}
		#endregion
	}
}
