/*
 * A grepped file: a path that also exposes its text encoding.
 */
using System.Text;

namespace CybeRix.Greplace
{
	public interface IGreppedFile : IGreppedPath, IGreppedData
	{
		Encoding Encoding { get; }
	}
}
