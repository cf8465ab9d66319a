/*
 * Converts between name/pattern pairs stored as string arrays, such as the configured encoding
 * detectors, and NamedRegex objects. Index 0 holds the name and index 1 the pattern, in both
 * directions.
 */
using System.Text.RegularExpressions;

namespace CybeRix.Greplace
{
	public class NamedRegex
	{
		public string Name;
		public string Regex;
		
		public NamedRegex() { }
		
		public NamedRegex(string name, string regex) { this.Name = name; this.Regex = regex; }
		
		public static NamedRegex[] FromArray(string[][] src)
		{
			NamedRegex[] regexes = new NamedRegex[src.Length];
			for (int i=0; i<src.Length; i++)
			{
				// Each inner array needs at least two elements; any beyond the second are ignored.
				regexes[i] = new NamedRegex(src[i][0], src[i][1]);
			}
			return regexes;
		}
		
		public static string[][] ToArray(NamedRegex[] src)
		{
			string[][] regexes = new string[src.Length][];
			for (int i=0; i<src.Length; i++)
			{
				regexes[i] = new string[]{src[i].Name, src[i].Regex};
			}
			return regexes;
		}
	}
}
