using System;
using System.Runtime.InteropServices;

namespace Win32.User
{
	/// <summary>
	/// Functions exported by user32.dll.
	/// </summary>
	public sealed class Methods
	{
		private Methods()
		{
		}

		[DllImport("user32", CharSet = CharSet.Auto)]
		public static extern int SendMessage(IntPtr hWnd, Message msg, IntPtr wParam, IntPtr lParam);

		/// <summary>
		/// The rectangle is passed in and filled in place, as LVM_GETSUBITEMRECT expects.
		/// </summary>
		[DllImport("user32", CharSet = CharSet.Auto)]
		public static extern int SendMessage(IntPtr hWnd, Message msg, IntPtr wParam, ref Win32.Rectangle lParam);

		/// <summary>
		/// For messages whose lParam is a string, such as EM_REPLACESEL.
		/// </summary>
		[DllImport("user32", CharSet = CharSet.Auto)]
		public static extern int SendMessage(IntPtr hWnd, Message msg, IntPtr wParam, string lParam);

		[DllImport("user32")]
		public static extern int GetWindowLong(IntPtr hWnd, WindowDataIndex index);

		[DllImport("user32")]
		public static extern int SetWindowLong(IntPtr hWnd, WindowDataIndex index, int newLong);

		[DllImport("user32")]
		public static extern bool DestroyIcon(IntPtr hIcon);
	}
}
