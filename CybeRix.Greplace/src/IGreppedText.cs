/*
 * A grepped text hit: its pre-replacement text and its position values.
 */
using System;

namespace CybeRix.Greplace
{
	public interface IGreppedText : IGreppedData
	{
		string BeforeReplace { get; }
		int Line { get; }
		int Column { get; }
		int Index { get; }
	}
}
