using System.Text.RegularExpressions;

namespace CybeRix.Greplace
{
	/// <summary>
	/// Provides an interface for a greplace evaluator
	/// </summary>
	public interface IEvaluator
	{
		/// <summary>
		/// Returns the replacement text for one match; text describes where the match was found.
		/// </summary>
		string Evaluate(IGreppedText text, Match match, string input);
	}
}
