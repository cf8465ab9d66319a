/*
 * Common members of grepped items: the containing path and a number.
 */
namespace CybeRix.Greplace
{
	public interface IGreppedData
	{
		IGreppedPath Parent { get; }
		int Number { get; }
	}
}
