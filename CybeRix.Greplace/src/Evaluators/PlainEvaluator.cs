/*
 * An IEvaluator that ignores the text and match and returns its input argument unchanged.
 */
using System.Text.RegularExpressions;
using CybeRix.Greplace;

namespace CybeRix.Greplace.Evaluators {
	public class PlainEvaluator : IEvaluator {
		public string Evaluate(IGreppedText text, Match match, string input) {
			return input;
		}
	}

}
