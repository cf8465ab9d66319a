using System;
using System.Runtime.InteropServices;

namespace Win32.User
{
	/// <summary>
	/// Native POINT, in screen coordinates where hooks report it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct Point
	{
		public int X;
		public int Y;
	}
}
