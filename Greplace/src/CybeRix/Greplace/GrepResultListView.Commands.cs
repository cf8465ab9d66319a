using System;
using System.Runtime.InteropServices;
using Win32.Shell;

namespace CybeRix.Greplace
{
	public partial class GrepResultListView
	{
		/// <summary>
		/// Runs the shell verb chosen from the row menu; the verb is the command's offset from the
		/// first id handed to QueryContextMenu.
		/// </summary>
		private void HandleContextMenuCommand(int command)
		{
			ContextMenuInvokeCommandInfo info = new ContextMenuInvokeCommandInfo();
			info.StructureSize = Marshal.SizeOf(typeof(ContextMenuInvokeCommandInfo));
			info.Owner = Handle;
			info.Verb = new IntPtr(command - ContextMenuFirstCommand);
			info.ShowStyle = Win32.User.ShowWindowStyles.ShowNormal;
			ShellContextMenu.InvokeCommand(ref info);
		}
	}
}
