/*
 * Localized usage example for an evaluator. Caption is a resource key resolved on every read,
 * while Sample is returned exactly as stored. The resource name either comes from the constructor
 * or is taken from the assembly's localized plugin information attribute. Assembly must be set
 * first.
 */
using System;
using System.Reflection;
using System.Resources;

namespace CybeRix.Greplace
{
	[AttributeUsage(AttributeTargets.Class, AllowMultiple=true)]
	public class LocalizedEvaluatorUsageAttribute : EvaluatorUsageAttribute, ILocalizedAttribute
	{
		private string resourceName;
		private Assembly assembly;
		
		public LocalizedEvaluatorUsageAttribute(string caption, string sample) : base(caption, sample)
		{
		}

		public LocalizedEvaluatorUsageAttribute(string resourceName, string caption, string sample) : base(caption, sample)
		{
			this.ResourceName = resourceName;
		}

		/// <summary>
		/// If Assembly is unset, the lookup throws inside GetLocalizedString and this getter
		/// returns an empty string.
		/// </summary>
		public override string Caption
		{
			get { return this.GetLocalizedString(base.Caption); }
			set { base.Caption = value; }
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
				// The resource name found on the assembly is kept in ResourceName, so when the
				// assembly declares one, this search runs at most once per instance.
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
				// Any lookup error becomes an empty caption rather than a throw.
				return string.Empty;
			}
		}
	}
}
