using System;
using System.Runtime.InteropServices;
using Win32.Shell;

namespace CybeRix.Greplace
{
	public partial class ContextMenuHandler
	{
		/// <summary>
		/// Runs the shell verb chosen from the menu; the verb is the command's offset from the
		/// first id handed to QueryContextMenu.
		/// </summary>
		void HandleContextMenuCommand(int id)
		{
			ContextMenuInvokeCommandInfo info = new ContextMenuInvokeCommandInfo();
			info.StructureSize = Marshal.SizeOf(typeof(ContextMenuInvokeCommandInfo));
			info.Owner = this.Handle;
			info.Verb = new IntPtr(id - ContextMenuFirstCommand);
			info.ShowStyle = Win32.User.ShowWindowStyles.ShowNormal;
			this.ShellContextMenu.InvokeCommand(ref info);
		}
	}
}
