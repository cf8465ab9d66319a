using System;
using System.Runtime.InteropServices;



namespace Win32.Kernel
{
	/// <summary>
	/// Called once for each code page, with its number as a string; returning false stops the
	/// listing. The name comes in the same character set as EnumSystemCodePages binds.
	/// </summary>
	[UnmanagedFunctionPointer( CallingConvention.Winapi, CharSet=CharSet.Auto )]
	public delegate bool CodePageEnumProc( String name );
	public enum EnumCodePageFlag { Installed = 0x1, Supported = 0x2 };

	/// <summary>
	/// DLL/OCX methodss exported by kernel32.dll
	/// </summary>
	public sealed class Methods
	{
		private Methods()
		{
		}

		/// <summary>
		/// Lists installed or supported code pages through the callback given.
		/// </summary>
		[DllImport( "kernel32", CharSet=CharSet.Auto )]
		public static extern bool EnumSystemCodePages( CodePageEnumProc codePageEnumProc, EnumCodePageFlag flag );

		[DllImport( "kernel32" )]
		public static extern int GetCurrentThreadId();
	}
}
