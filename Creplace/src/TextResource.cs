/*
 * Looks up localized console strings by name from the assembly's embedded resources, loading them
 * once in the static constructor.
 */
using System.Resources;

namespace CybeRix.Greplace
{
	class TextResource
	{
		private static ResourceManager resource;

		static TextResource()
		{
			resource = new ResourceManager("CybeRix.Greplace.TextResource", typeof(TextResource).Assembly);
		}

		public static string Load(string name)
		{
			return resource.GetString(name);
		}
	}
}
