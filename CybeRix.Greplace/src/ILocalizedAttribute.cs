/*
 * Gives a localized attribute the assembly its resource lookups read from.
 */
using System.Reflection;

namespace CybeRix.Greplace
{
	public interface ILocalizedAttribute
	{
		Assembly Assembly { get; set; }
	}
}
