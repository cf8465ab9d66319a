using System;
using System.Runtime.InteropServices;

namespace Win32
{
	/// <summary>
	/// Native RECT: four edges, not a location and a size.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct Rectangle
	{
		public int Left;
		public int Top;
		public int Right;
		public int Bottom;

		public static explicit operator System.Drawing.Rectangle(Rectangle rect)
		{
			return System.Drawing.Rectangle.FromLTRB(rect.Left, rect.Top, rect.Right, rect.Bottom);
		}
	}
}
