using System;

namespace Win32.User
{
	/// <summary>
	/// WM_NCHITTEST results: which part of a window the cursor is over.
	/// </summary>
	public enum HitTestCodes : int
	{
		Error = -2,
		Transparent = -1,
		Nowhere = 0,
		Client = 1,
		Caption = 2
	}
}
