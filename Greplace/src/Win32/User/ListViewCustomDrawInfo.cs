using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Win32.User
{
	/// <summary>
	/// Contains information used for custom-draw operations.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
	public struct ListViewCustomDrawInfo
	{
		/// <summary>The custom draw information.</summary>
		public CustomDrawInfo CustomDrawInfo;

		/// <summary>The foreground color of the list-view item.</summary>
		public Color ForeColor
		{
			get
			{
				// The native color is 0x00bbggrr with no alpha; for example 0x000000ff gives opaque
				// red.
				return ColorTranslator.FromWin32( this.foreColor );
			}
			set
			{
				this.foreColor = ColorTranslator.ToWin32( value );
			}
		}

		/// <summary>The background color of the list-view item.</summary>
		public Color BackColor
		{
			get
			{
				return ColorTranslator.FromWin32( this.backColor );
			}
			set
			{
				this.backColor = ColorTranslator.ToWin32( value );
			}
		}

		/// <summary>
		/// Kept as ints so the layout matches the native color fields.
		/// </summary>
		private int foreColor;
		private int backColor;

		/// <summary>
		/// Index of subitem of the list-view control for which drawing is about to occur.
		/// 0 if main item is about to be drawn.
		/// </summary>
		public int SubItem;
	}
}
