/*
 * Returns a property of the current match or of one of its ancestors. Each leading "parent-" moves
 * one level up through Parent and is stripped from the key. With no prefix the key selects the
 * line, column, index or number of the matched text. Otherwise it selects the ancestor's number,
 * name or full path, and any unknown key yields an empty string.
 */
using System;
using System.Text.RegularExpressions;
using System.IO;

namespace CybeRix.Greplace.StandardPlugin
{
	[LocalizedEvaluator("matchEvaluator", "match")]
	[LocalizedEvaluatorUsage("filePath", "${match:parent-path}")]
	[LocalizedEvaluatorUsage("fileName", "${match:parent-name}")]
	[LocalizedEvaluatorUsage("matchNumber", "${match:number}")]
	[LocalizedEvaluatorUsage("matchLine", "${match:line}")]
	[LocalizedEvaluatorUsage("matchColumn", "${match:column}")]
	[LocalizedEvaluatorUsage("matchIndex", "${match:index}")]
	[LocalizedEvaluatorUsage("parentNumber", "${match:parent-number}")]
	public class MatchEvaluator : IEvaluator
	{
		#region Evaluate
		public string Evaluate ( IGreppedText text, Match match, string input )
		{
			IGreppedData target = text;
			while ( input.StartsWith("parent-") )
			{
				target = target.Parent;
				input = input.Substring("parent-".Length);
			}

			// This is a reference comparison: any "parent-" prefix moves target off the matched
			// text.
			if ( target == text )
			{
				switch ( input )
				{
					case "line":
						return text.Line.ToString();
					case "column":
						return text.Column.ToString();
					case "index":
						return text.Index.ToString();
					case "number":
						return text.Number.ToString();
				}

				return string.Empty;
			}

			IGreppedPath path = target as IGreppedPath;

			switch ( input )
			{
				case "number":
					return target.Number.ToString();
				case "name":
					return path.Name;
				case "path":
					return GetFullPathOf( path );
			}

			return string.Empty;
		}

		private static string GetFullPathOf ( IGreppedPath path )
		{
			// The recursion builds the path from the root down, joining each name with
			// Path.Combine; a path with no parent is just its own name.
			return ( path.Parent != null ) ? Path.Combine( GetFullPathOf( path.Parent ), path.Name ) : path.Name;
		}
		#endregion
	}
}
