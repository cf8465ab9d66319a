using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace System.Windows.Forms
{
	/// <summary>
	/// ListView control with the following additional features:
	/// - Flat header style support
	/// - Label tooltips
	/// - Custom drawing of subitems
	/// </summary>
	public partial class ListViewEx : ListView
	{
		private IntPtr headerHandle;
		private bool flatHeader;
		private bool showToolTip;
		ListViewDrawItemEventHandler fDrawItem;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Constructor.
		/// </summary>
		public ListViewEx()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			// Let the native control paint itself.
			SetStyle(ControlStyles.UserPaint, false);
		}

		#region Overridden methods

		protected override void Dispose(bool disposing )
		{
			if(disposing && (components != null)) components.Dispose();
			base.Dispose(disposing);
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated (e);
			// Grab a handle to the header control for when we need it later.
			InitializeHeader();
			// Re-applies the stored tooltip and header flags now that a native handle exists; a value
			// set before handle creation was only stored, not sent.
			ShowToolTip = ShowToolTip;
			FlatHeader = FlatHeader;
		}
		#endregion

		#region Interface

		[Category("Appearance"), Browsable(true)]
		public bool FlatHeader
		{
			get {return flatHeader;}
			// The Buttons style of the header window is cleared for flat and set otherwise; before the
			// handle exists only the field changes, and OnHandleCreated applies it.
			set
			{
				flatHeader = value;
				if (IsHandleCreated)
				{
					// Remove or set the flat style.
					Win32.User.Methods.SetWindowLong(headerHandle, Win32.User.WindowDataIndex.Style,
				          flatHeader 
				          ? Win32.User.Methods.GetWindowLong(headerHandle, Win32.User.WindowDataIndex.Style) & ~(int)Win32.User.HeaderStyles.Buttons 
				          : Win32.User.Methods.GetWindowLong(headerHandle, Win32.User.WindowDataIndex.Style) | (int)Win32.User.HeaderStyles.Buttons);
				}
			}
		}

		[Category("Behavior"), Browsable(true)]
		public bool ShowToolTip
		{
			get {return showToolTip;}
			set
			{
                showToolTip = value;
                if (IsHandleCreated)
				{
					// The first argument is the mask, so only the InfoTip extended-style bit changes
					// and other extended styles stay as they are.
					Win32.User.Methods.SendMessage(Handle, Win32.User.Message.LVM_SETEXTENDEDLISTVIEWSTYLE,
                        new IntPtr((int)Win32.User.ListViewExStyle.InfoTip), 
                        new IntPtr(showToolTip ? (int)Win32.User.ListViewExStyle.InfoTip : 0));
				}
			}
		}

		/// <summary>
		/// Maps a column's display position to its index in Columns, so reordered columns still
		/// resolve to the right column.
		/// </summary>
		public int OrderToIndex(int order)
		{
			return Win32.User.Methods.SendMessage(headerHandle, Win32.User.Message.HDM_ORDERTOINDEX, (IntPtr) order, IntPtr.Zero);
		}

		#endregion
		#region Windows Forms Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
		#region Various things
		
		protected override void WndProc(ref Message message)
		{
			// Double clicks are raised as DoubleClick here and never reach the native control or
			// the base handler.
			if ((Win32.User.Message)message.Msg == Win32.User.Message.WM_LBUTTONDBLCLK)
			{
				this.OnDoubleClick(EventArgs.Empty);
				return;
			}
			
			
			base.WndProc(ref message);

			switch ((Win32.User.Message)message.Msg)
			{
				case Win32.User.Message.WM_PAINT:
					// Work around column width flicker (only in details view).
					if (View == View.Details  &&  Columns.Count > 0)
					{
						// Reset column width: the last column fills the rest of the width. Mono reads
						// -2 as the widest text's width and paints again on every change, so the
						// rest is worked out here and set only when it differs.
						int rest = ClientSize.Width;
						for (int i = 0; i < Columns.Count - 1; i++) rest -= Columns[i].Width;
						if (rest > 0 && Columns[Columns.Count - 1].Width != rest) Columns[Columns.Count - 1].Width = rest;
					}
					break;

				case Win32.User.Message.OCM_NOTIFY:
					var nmInfo = (Win32.User.NotifyInfo)message.GetLParam(typeof(Win32.User.NotifyInfo));
					switch (nmInfo.NotifyCode)
					{
						case Win32.User.NotifyMessage.NM_CUSTOMDRAW:
							// The custom draw result must go back through message.Result, as the
							// native control reads it to decide whether to paint.
							message.Result = new IntPtr((int) OnNotifyCustomDraw(message));
							break;
					}
					break;
				
				case Win32.User.Message.LVM_HITTEST:
					// Only rewrites the structure when the base call did not report -1.
					if ((int) message.Result != -1)
					{
						// Report hits on the item as hits on its label.
						var info = (Win32.User.ListViewHitTestInfo)message.GetLParam(typeof(Win32.User.ListViewHitTestInfo));
						if (info.flags == Win32.User.ListViewHitTestFlags.OnItem)
							info.flags = Win32.User.ListViewHitTestFlags.OnItemLabel;
						// Writes the changed flags back into the caller's buffer; without this the
						// change would stay in the local copy.
						Marshal.StructureToPtr(info, message.LParam, true);
					}
					break;
			}
		}

		private Win32.User.CustomDrawReturnFlags OnNotifyCustomDraw(Message message)
		{
			// Handle Listview-specific NMCUSTOMDRAW messages.
			var cdInfo = (Win32.User.CustomDrawInfo) message.GetLParam(typeof(Win32.User.CustomDrawInfo));
            // Custom draw notifications from other controls, such as the header, get default
            // painting.
            if (cdInfo.NotifyInfo.ControlHandle != Handle)
				return Win32.User.CustomDrawReturnFlags.DoDefault;

			switch (cdInfo.DrawStage)
			{
				case Win32.User.CustomDrawStates.PrePaint:
				case Win32.User.CustomDrawStates.PrePaint | Win32.User.CustomDrawStates.Item:
					// Asking for item notifications at the control and item stages is what makes
					// the subitem stage arrive.
					return Win32.User.CustomDrawReturnFlags.NotifyItemDraw;

				case Win32.User.CustomDrawStates.PrePaint | Win32.User.CustomDrawStates.Item | Win32.User.CustomDrawStates.SubItem:
					return CustomDraw(message);
			}

			return Win32.User.CustomDrawReturnFlags.DoDefault;
		}
		
		private Win32.User.CustomDrawReturnFlags CustomDraw(Message message)
		{
			var info = (Win32.User.ListViewCustomDrawInfo) message.GetLParam(typeof(Win32.User.ListViewCustomDrawInfo));
			using (Graphics g = Graphics.FromHdc(info.CustomDrawInfo.Hdc))
			{
				try
				{
					var drawItemArgs = new ListViewDrawItemEventArgs(
						g, Items[(int)info.CustomDrawInfo.Item],
						info.SubItem);
					OnDrawItem(drawItemArgs);
					// A cancelled event tells the native control to skip its own painting;
					// otherwise it paints normally.
					return drawItemArgs.Cancel ? Win32.User.CustomDrawReturnFlags.SkipDefault : Win32.User.CustomDrawReturnFlags.DoDefault;
				}
				catch
				{
					return Win32.User.CustomDrawReturnFlags.SkipDefault;
				}
			}
		}
		#endregion
		#region DrawItem event

		/// <summary>
		/// Raises the DrawItem event.
		/// </summary>
		protected virtual void OnDrawItem(ListViewDrawItemEventArgs e)
		{
			if (fDrawItem != null) fDrawItem(this, e);
		}
		
		public new event ListViewDrawItemEventHandler DrawItem
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				fDrawItem += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				fDrawItem -= value;
			}
		}
		#endregion
		#region GetSubItemRect()

        public Rectangle GetSubItemRect(int index, int subIndex)
        {
            Rectangle rect;

            // Subitem 0 uses the label bounds widened to the first column's width.
            if (subIndex == 0)
            {
                // LVM_GETSUBITEMRECT won't work for first subitem, so:
                rect = GetItemRect(index, ItemBoundsPortion.Label);
                rect.Width = Columns[0].Width;
            }
            else
            {
                // Use LVM_GETSUBITEMRECT to get the rect.
                var temp = new Win32.Rectangle();
                temp.Left          = 0;
                // For this message Top carries the subitem index in and the rectangle comes back
                // in the same structure.
                temp.Top           = subIndex;

                Win32.User.Methods.SendMessage(Handle, Win32.User.Message.LVM_GETSUBITEMRECT, new IntPtr(index), ref temp);
                rect = (Rectangle) temp;
            }

            // Account for Listview lines.
            if (GridLines)
            {
                // With grid lines, one pixel is taken off for the line on the left of each later
                // column and at the bottom of every row.
                if (subIndex != 0)
                {
                    rect.X += 1;
                    rect.Width -= 1;
                }

                rect.Height -= 1;
            }
            return rect;
        }
		#endregion
	}
}
