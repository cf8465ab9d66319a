/*
 * Describes one usage example for an evaluator class as a caption and a sample, and AllowMultiple
 * lets a class carry several. Only Caption is virtual, so a subclass can translate it while Sample
 * stays literal.
 */
using System;

namespace CybeRix.Greplace
{
	[AttributeUsage(AttributeTargets.Class, AllowMultiple=true)]
	public class EvaluatorUsageAttribute : Attribute
	{
		private string caption, sample;

		public EvaluatorUsageAttribute(string caption, string sample)
		{
			this.Caption = caption;
			this.Sample = sample;
		}

		public virtual string Caption
		{
			get { return this.caption; }
			set { this.caption = value; }
		}

		public string Sample
		{
			get { return this.sample; }
			set { this.sample = value; }
		}
	}
}
