using System;
using System.Reflection;
using System.Resources;

namespace CybeRix.Greplace
{
	[AttributeUsage(AttributeTargets.Assembly)]
	public class AssemblyLocalizedPluginInformationAttribute : AssemblyPluginInformationAttribute, ILocalizedAttribute
	{
		private string resourceName;
		private Assembly assembly;

		/// <summary>
		/// The resource name is required here; unlike the localized evaluator attributes, there is
		/// no fallback to another attribute.
		/// </summary>
		public AssemblyLocalizedPluginInformationAttribute(string resourceName, string name) : base(name)
		{
			this.ResourceName = resourceName;
		}

		public override string Name
		{
			get { return this.GetLocalizedString(base.Name); }
			set { base.Name = value; }
		}

		public override string Description
		{
			get { return this.GetLocalizedString(base.Description); }
			set { base.Description = value; }
		}

		public override string Copyright
		{
			get { return this.GetLocalizedString(base.Copyright); }
			set { base.Copyright = value; }
		}

		public string ResourceName
		{
			get { return this.resourceName; }
			set { this.resourceName = value; }
		}

		public Assembly Assembly
		{
			get { return this.assembly; }
			set { this.assembly = value; }
		}

		/// <summary>
		/// A new ResourceManager is created on every call and nothing is caught, so any exception
		/// from the lookup reaches the caller.
		/// </summary>
		private string GetLocalizedString(string name)
		{
			return new ResourceManager(this.ResourceName, this.Assembly).GetString(name);
		}
	}
}
