using System;

namespace System.Windows.Forms
{
	public partial class ListViewEx
	{
		/// <summary>
		/// Asks the list view for its header control, which FlatHeader and OrderToIndex talk to.
		/// </summary>
		private void InitializeHeader()
		{
			headerHandle = new IntPtr(Win32.User.Methods.SendMessage(Handle, Win32.User.Message.LVM_GETHEADER, IntPtr.Zero, IntPtr.Zero));
		}
	}
}
