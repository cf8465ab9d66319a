/*
 * Marks a class as an evaluator, with a display name and an identifier that is either a single
 * character or a string.
 */
using System;

namespace CybeRix.Greplace
{
	[AttributeUsage(AttributeTargets.Class)]
	public class EvaluatorAttribute : Attribute
	{
		private char charId;
		private string stringId;
		/// <summary>
		/// Whichever of CharId or StringId was set last decides IsAtomic: true for a character,
		/// false for a string. Both fields keep their values, so setting CharId 'x' and then
		/// StringId "abc" leaves charId 'x' while IsAtomic is false.
		/// </summary>
		private bool atomic;
		private string name, description;

		public EvaluatorAttribute(string name, char id)
		{
			this.Name = name;
			this.CharId = id;
		}

		public EvaluatorAttribute(string name, string id)
		{
			this.Name = name;
			this.StringId = id;
		}

		public char CharId
		{
			get { return this.charId; }
			set
			{
				this.charId = value;
				this.atomic = true;
			}
		}

		public string StringId
		{
			get { return this.stringId; }
			set
			{
				this.stringId = value;
				this.atomic = false;
			}
		}

		public bool IsAtomic
		{
			get { return this.atomic; }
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
	}
}
