/*
 * A grepped path item, identified by name, with parent and number.
 */
namespace CybeRix.Greplace
{
	public interface IGreppedPath : IGreppedData
	{
		string Name { get; }
	}
}
