/*
 * Evaluator attribute whose Name and Description are resource keys, resolved to localized text on
 * each read. The resource table name comes from the constructor or, when none is given, from the
 * AssemblyLocalizedPluginInformationAttribute on Assembly. The name found on the assembly is then
 * kept in ResourceName. Assembly has to be set before Name or Description is read.
 */
using System;
using System.Reflection;
using System.Resources;

namespace CybeRix.Greplace
{
	[AttributeUsage(AttributeTargets.Class)]
	public class LocalizedEvaluatorAttribute : EvaluatorAttribute, ILocalizedAttribute
	{
		private string resourceName;
		private Assembly assembly;

		/// <summary>
		/// With no resource name, the first lookup borrows the one declared on the assembly.
		/// </summary>
		public LocalizedEvaluatorAttribute(string name, char id) : base(name, id)
		{

		}

		public LocalizedEvaluatorAttribute(string name, string id) : base(name, id)
		{

		}

		public LocalizedEvaluatorAttribute(string resourceName, string name, char id) : base(name, id)
		{
			this.ResourceName = resourceName;
		}

		public LocalizedEvaluatorAttribute(string resourceName, string name, string id) : base(name, id)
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

		private string GetLocalizedString(string name)
		{
			try
			{
				// Assigning ResourceName here means later reads skip the assembly search; if the
				// assembly declares no such attribute, ResourceName stays null and the search
				// repeats on every read.
				if (this.ResourceName == null)
				{
					AssemblyLocalizedPluginInformationAttribute attribute = Attribute.GetCustomAttribute(this.Assembly, typeof(AssemblyLocalizedPluginInformationAttribute), true) as AssemblyLocalizedPluginInformationAttribute;
					if (attribute != null)
						this.ResourceName = attribute.ResourceName;
				}

				return new ResourceManager(this.ResourceName, this.Assembly).GetString(name);
			}
			catch
			{
				// A failure such as a null Assembly or a missing resource table gives an empty
				// string instead of an exception. A key missing from an existing table does not
				// throw and comes back as null.
				return string.Empty;
			}
		}
	}
}
