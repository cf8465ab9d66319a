/*
 * Hosts a Windows Shell context menu for a shell item inside a WinForms control. CreateContextMenu
 * runs on the control's thread, releases the previous menu and shell object, and has the shell
 * fill a new native menu with command ids from 20000 up. ShowContextMenu only does something after
 * that and pops the menu under another control. WndProc passes the drawing and popup messages on
 * to the shell object so its items can render, and passes menu commands in the range to
 * HandleContextMenuCommand.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Win32.Shell;

namespace CybeRix.Greplace
{
	public partial class ContextMenuHandler : System.Windows.Forms.UserControl
	{
		private delegate void CreateContextMenuDelegate(ItemIDList idlist);

		/// <summary>
		/// WndProc accepts ids from this value up to, but not including, ContextMenuLastCommand.
		/// </summary>
		private const int ContextMenuFirstCommand = 20000;
		private const int ContextMenuLastCommand = 21000;

		public ContextMenuHandler()
		{
			InitializeComponent();
		}


		#region Control Events

		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			this.ShellContextMenu = null;
			base.Dispose(disposing);
		}

		#endregion

		#region Methods

		void InitializeComponent()
		{
			this.Name = "ContextMenuHandler";
		}


		public void CreateContextMenu(ItemIDList idlist)
		{
			// Invoke blocks until CreateContextMenuCore has run on the thread that owns this
			// control's handle, so other threads may call this.
			this.Invoke(new CreateContextMenuDelegate(this.CreateContextMenuCore), new object[] {idlist});
		}

		private void CreateContextMenuCore(ItemIDList idlist)
		{
			// The menu and the shell object of the previous right-click are released first.
			if (this.ContextMenu != null)
				this.ContextMenu.Dispose();
			if (this.ShellContextMenu != null)
				System.Runtime.InteropServices.Marshal.ReleaseComObject(this.ShellContextMenu);
			this.ContextMenu = new ContextMenu();
			this.ShellContextMenu = idlist.GetContextMenu(this.Handle);

			if (this.ShellContextMenu != null)
			{
				this.ShellContextMenu.QueryContextMenu(this.ContextMenu.Handle, 0, ContextMenuFirstCommand, ContextMenuLastCommand, QueryContextMenuFlags.Explore | QueryContextMenuFlags.IncludeStatic | QueryContextMenuFlags.ExtendedVerbs);
			}
		}

		delegate void ShowContextMenuDelegate(Control control, Point pos);

		public void ShowContextMenu(Control control, Point pos)
		{
			if (this.ContextMenu != null)
			{
				Point p = control.Parent.PointToScreen(control.Location);

				// pos is relative to control; adding control's screen position minus this
				// handler's makes it relative to this handler, e.g. control at (300,200), handler
				// at (100,50), pos (10,5) gives (210,155).
				Invoke(new ShowContextMenuDelegate(ContextMenu.Show), new object[] { this, pos + ((Size)(p - (Size)Parent.PointToScreen(Location))) });
			}
		}

		#endregion

		#region Properties

		IContextMenu2 shellContextMenu;

		IContextMenu2 ShellContextMenu
		{
			get
			{
				return this.shellContextMenu;
			}
			set
			{
				this.shellContextMenu = value;
			}
		}

		#endregion

		#region WndProc

		protected override void WndProc(ref Message message)
		{
			// The default handling runs first, then the shell object gets its chance at
			// owner-drawn and popup messages.
			base.WndProc(ref message);    

			switch((Win32.User.Message)message.Msg)
			{
				case Win32.User.Message.WM_DRAWITEM:
				case Win32.User.Message.WM_MEASUREITEM:
				case Win32.User.Message.WM_INITMENUPOPUP:
				{
					if (this.ShellContextMenu != null)
						this.ShellContextMenu.HandleMenuMsg(message.Msg, message.WParam, message.LParam);
					break;
				}
				case Win32.User.Message.WM_COMMAND:
				{
					int id = message.WParam.ToInt32();
					if (id >= ContextMenuFirstCommand && id < ContextMenuLastCommand)
					{
						//handle context menu command
						HandleContextMenuCommand(id);
					}
					break;
				}
			}

		}

		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion
	}
}
