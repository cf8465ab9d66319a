/*
 * Looks up strings by name in the CybeRix.Greplace.TextResource resources of this assembly,
 * through one shared static ResourceManager.
 */
using System.Resources;




namespace CybeRix.Greplace
{
	/// <summary>
	/// Provides access to text resources.
	/// </summary>
	class TextResource
	{
		private static System.Resources.ResourceManager resource
			= new ResourceManager( "CybeRix.Greplace.TextResource", typeof( TextResource ).Assembly );

		public static string Load( string name )
		{
			return resource.GetString( name );
		}
	}
}
