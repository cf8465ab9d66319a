/*
 * Names an option page by a caption and the Type that implements it, on an assembly or a class.
 * Caption is virtual so a localized subclass can resolve it from resources.
 */
using System;

namespace CybeRix.Greplace
{
	[AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class)]
	public class OptionPageAttribute : Attribute
	{
		private string caption;
		private Type type;

		public OptionPageAttribute(string caption, Type type)
		{
			this.Caption = caption;
			this.Type = type;
		}

		public virtual string Caption
		{
			get { return this.caption; }
			set { this.caption = value; }
		}

		public Type Type
		{
			get { return this.type; }
			set { this.type = value; }
		}
	}
}
