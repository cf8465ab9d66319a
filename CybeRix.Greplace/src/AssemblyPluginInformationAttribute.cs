using System;

namespace CybeRix.Greplace
{
	[AttributeUsage(AttributeTargets.Assembly)]
	public class AssemblyPluginInformationAttribute : Attribute
	{
		private string name, description, copyright, url;

		public AssemblyPluginInformationAttribute(string name)
		{
			this.Name = name;
		}

		public virtual string Name
		{
			get { return this.name; }
			set { this.name = value; }
		}

		public virtual string Description
		{
			get { return this.description; }
			set { this.description = value; }
		}

		public virtual string Copyright
		{
			get { return this.copyright; }
			set { this.copyright = value; }
		}

		public string Url
		{
			get { return this.url; }
			set { this.url = value; }
		}
	}
}
