/*
 * Shows grep results as check-box rows with three columns: name, matched text in context, and
 * replaced text in context. AddRange links each GreppedData and its ListViewItem both ways through
 * their Tag properties and subscribes to the data's change events, so the check box and third
 * column follow the data. OnItemCheck passes the user's checks back to the data; addingItems and
 * updatingItem stop those writes from echoing back. On WM_CONTEXTMENU, WndProc builds a menu of
 * copy commands plus the Windows shell menu for the selected paths. A middle click or Alt+right
 * click opens a balloon for the item under the pointer.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CybeRix.Greplace.GreppedDatas;
using Win32.Shell;

namespace CybeRix.Greplace
{
	/// <summary>
	/// List view showing grep results with check boxes selecting what to replace.
	/// </summary>
	public partial class GrepResultListView : ListViewEx
	{
		#region Constructors and Dispose

		/// <summary>
		/// Command ids from 20000 up to but not including 21000 are given to the shell menu;
		/// WndProc passes only WM_COMMAND ids in this range to HandleContextMenuCommand.
		/// </summary>
		private const int ContextMenuFirstCommand = 20000;
		private const int ContextMenuLastCommand = 21000;

        private System.Windows.Forms.ImageList imageList_small;
		private System.ComponentModel.IContainer components;

		public GrepResultListView()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            this.imageList_small  = new System.Windows.Forms.ImageList(this.components);
            this.imageList_small.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList_small.TransparentColor = System.Drawing.Color.Transparent;

            // Configure the listview.
            this.CheckBoxes       = true;
            this.SmallImageList   = this.imageList_small;
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing  &&  components != null)
				components.Dispose();
			
			base.Dispose(disposing);
		}

		#endregion

		#region Member variables

		private bool showAheadText = true;
		private bool showBehindText = true;
		/// <summary>
		/// True only while Items.AddRange runs, so OnItemCheck does not write the initial check
		/// state back into the data being added.
		/// </summary>
		private bool addingItems = false;
		/// <summary>
		/// The item whose check box is being set from its data; OnItemCheck skips it so the change
		/// is not written back to the same data.
		/// </summary>
		private ListViewItem updatingItem;
		/// <summary>
		/// Set by GetUIObjectOf in CreateContextMenu and kept after the menu closes; WndProc
		/// forwards owner-draw and popup messages to it while it is not null.
		/// </summary>
		private IContextMenu2 shellContextMenu;
		private GrepResultBalloon balloon = null;

		#endregion

		#region Properties

		public bool ShowAheadText
		{
			get
			{
				return showAheadText;
			}
			set
			{
				showAheadText = value;
				Invalidate();
			}
		}

		public bool ShowBehindText
		{
			get
			{
				return showBehindText;
			}
			set
			{
				showBehindText = value;
				Invalidate();
			}
		}

		#endregion

		#region Adding and removing

		public void Add(GreppedData data)
		{
			AddRange(new GreppedData[]{data});
		}

		public void AddRange(GreppedData[] datas)
		{
			ListViewItem[] items = new ListViewItem[datas.Length];
			for (int i = 0 ; i < datas.Length ; i++)
			{
				GreppedData o = datas[i];
				// The second and third columns wrap the text before and after replacement in the
				// same context, e.g. BehindText "a = ", BeforeReplace "foo", AheadText ";" gives
				// "a = foo;".
				ListViewItem item = new ListViewItem(new string[] {o.Name, o.BehindText + o.BeforeReplace + o.AheadText, o.BehindText + o.AfterReplace + o.AheadText});
				o.Tag = item;
				o.ResultChanged += new EventHandler(greppedData_ResultChanged);
				// GreppedPath rows follow MixedShouldReplaceChanged instead of
				// ShouldReplaceChanged; Remove must detach from the same event.
				if (o is GreppedPath)
				{
					((GreppedPath)o).MixedShouldReplaceChanged += new EventHandler(greppedData_ShouldReplaceChanged);
				}
				else
				{
					o.ShouldReplaceChanged += new EventHandler(greppedData_ShouldReplaceChanged);
				}
				item.Tag = o;
				// Directories get the lightened control colour, files get it lightened twice, and
				// other results use the list's own background.
				item.BackColor = (o is GreppedDirectory ? ControlPaint.Light(SystemColors.Control) : (o is GreppedFile ? ControlPaint.Light(ControlPaint.Light(SystemColors.Control)) : this.BackColor));
				item.Checked = o.ShouldReplace;
				item.UseItemStyleForSubItems = true;
				items[i] = item;
			}
			addingItems = true;
			Items.AddRange(items);
			addingItems = false;
		}

		public void Remove(GreppedData data)
		{
			// Removing a new delegate works because delegates with the same target and method
			// compare equal.
			data.ResultChanged -= new EventHandler(greppedData_ResultChanged);
			if (data is GreppedPath)
			{
				((GreppedPath)data).MixedShouldReplaceChanged -= new EventHandler(greppedData_ShouldReplaceChanged);
			}
			else
			{
				data.ShouldReplaceChanged -= new EventHandler(greppedData_ShouldReplaceChanged);
			}
			// Tag holds the item stored by AddRange; clearing it drops the link from data to row.
			ListViewItem item = (ListViewItem)data.Tag;
			data.Tag = null;
			Items.Remove(item);
		}

		#endregion
		#region Events

		protected override void OnItemCheck(ItemCheckEventArgs e)
		{
			base.OnItemCheck (e);
			if (addingItems)
				return;
			// The index is checked against Items.Count before the row's data is read.
			if (e.Index < Items.Count)
			{
				GreppedData data = (GreppedData)Items[e.Index].Tag;
				// Skips the change when greppedData_ShouldReplaceChanged is setting this row;
				// without the check the data would be written again from its own event. An
				// indeterminate state counts as checked.
				if (data.Tag == updatingItem)
					return;
				data.ShouldReplace = e.NewValue != CheckState.Unchecked;
			}
		}

		private void greppedData_ShouldReplaceChanged(object sender, EventArgs e)
		{
			// Update the checkbox.
			GreppedData data = (GreppedData)sender;
			ListViewItem item = (ListViewItem)data.Tag;
			// updatingItem is set only around the Checked assignment, which raises OnItemCheck
			// synchronously.
			updatingItem = item;
			item.Checked = data.ShouldReplace;
			updatingItem = null;
			
			// Update the display of the subitem w/ the filename.
			Invalidate(GetSubItemRect(item.Index, 0));
		}

		private void greppedData_ResultChanged(object sender, EventArgs e)
		{
			GreppedData data = (GreppedData)sender;
			ListViewItem item = (ListViewItem)data.Tag;
			// Only the replaced-text column is refreshed; the name and original-text columns keep
			// their values.
			item.SubItems[2].Text = data.BehindText + data.AfterReplace + data.AheadText;
		}

		#endregion

		#region Context menu

        protected override void WndProc(ref Message message)
        {
            // Prepare the context menu before the default handling shows it.
			var msg = (Win32.User.Message)message.Msg;
			// While a balloon is shown, ContextMenu is cleared so no menu opens over it; otherwise
			// the menu is rebuilt before base handling shows it.
			if (msg == Win32.User.Message.WM_CONTEXTMENU)
			{
				if (balloon != null  &&  balloon.Visible)
					ContextMenu = null;
				else
					CreateContextMenu();
			}
            base.WndProc(ref message);

            // Determine whether this is a context-menu message.
			switch ((Win32.User.Message)message.Msg)
			{
				case Win32.User.Message.WM_COMMAND:
					Int32 command = message.WParam.ToInt32();
					if (command >= ContextMenuFirstCommand  &&  command < ContextMenuLastCommand)
					{
						HandleContextMenuCommand(command);
					}
					break;

				// Shell menu entries and submenus may be owner-drawn or filled when they open, so
				// these messages go to the shell menu.
				case Win32.User.Message.WM_DRAWITEM:
				case Win32.User.Message.WM_MEASUREITEM:
				case Win32.User.Message.WM_INITMENUPOPUP:
					// Forward menu messages to the shell context menu.
					if (shellContextMenu != null)
					{
                        shellContextMenu.HandleMenuMsg(message.Msg, message.WParam, message.LParam);
					}
					break;
			}
        }

        private IContextMenu2 ShellContextMenu
        {
            get {return shellContextMenu;}
            set
            {
                shellContextMenu = value;
            }
        }

		private void CreateContextMenu()
		{
			// Each build disposes the previous menu, so a menu is never reused between right
			// clicks.
			if (ContextMenu != null)
				ContextMenu.Dispose();
			ContextMenu = new ContextMenu();
			// With nothing selected the menu stays empty.
			if (SelectedItems.Count == 0)
				return;
			
			// Get the path of all the selected items.
			var paths = new ArrayList();
			foreach (ListViewItem item in SelectedItems)
			{
				// Only GreppedPath rows add paths; text matches get the copy commands but no shell
				// entries.
				if (item.Tag is GreppedPath)
					paths.Add(((GreppedPath) item.Tag).FullPathBeforeReplace);
			}

            MenuItem copyMenu = new MenuItem(TextResource.Load("GrepResultListView.contextMenu_copy.Text"));
			ContextMenu.MenuItems.Add(copyMenu);
            copyMenu.MenuItems.Add(TextResource.Load("GrepResultListView.contextMenu_copy_old.Text"), new EventHandler(this.contextMenu_copy_old_Click));
            copyMenu.MenuItems.Add(TextResource.Load("GrepResultListView.contextMenu_copy_old_line.Text"), new EventHandler(this.contextMenu_copy_old_line_Click));
            copyMenu.MenuItems.Add(TextResource.Load("GrepResultListView.contextMenu_copy_new.Text"), new EventHandler(this.contextMenu_copy_new_Click));
			copyMenu.MenuItems.Add(TextResource.Load("GrepResultListView.contextMenu_copy_new_line.Text"), new EventHandler(this.contextMenu_copy_new_line_Click));

			if (paths.Count == 0)
				return;
			
			// Determine the deepest common path.
			var deepestCommonPath = Path.GetDirectoryName((string) paths[0]);
			foreach (string _fullPath in paths)
			{
				string fullPath = _fullPath;
				while (true)
				{
					if (deepestCommonPath.Length > fullPath.Length)
					{
						deepestCommonPath = Path.GetDirectoryName(deepestCommonPath);
					}
					else if (deepestCommonPath.Length < fullPath.Length)
					{
						fullPath = Path.GetDirectoryName(fullPath);
					}
					else
					{
						if (deepestCommonPath == fullPath)
							break;
						deepestCommonPath = Path.GetDirectoryName(deepestCommonPath);
						fullPath = Path.GetDirectoryName(fullPath);
						// Paths on different drives share no folder, so only the copy menu is shown.
						if (deepestCommonPath == null)
							return;
					}
				}
			}
			
			// Make a pidl for it.
			IShellFolder commonFolder = ItemIDList.FromPath(deepestCommonPath).ToShellFolder();
			var childPidls = new ItemIDList[paths.Count];
			for (int i = 0 ; i < paths.Count ; i++)
			{
				// Makes each path relative to the common folder, e.g. "C:\src\a\x.cs" under
				// "C:\src" becomes "a\x.cs". A root such as "C:\" already ends with a separator,
				// so no extra character is skipped.
				string childName = ((string)paths[i]).Substring(deepestCommonPath.EndsWith("\\") ? deepestCommonPath.Length : deepestCommonPath.Length + 1);
				Int32 pchEaten = 0;
				Int32 pdwAttributes = 0;
				IntPtr childPidlHandle;
				commonFolder.ParseDisplayName(IntPtr.Zero, IntPtr.Zero, childName, out pchEaten, out childPidlHandle, ref pdwAttributes);
				childPidls[i] = new ItemIDList(childPidlHandle);
			}
			
			// Get context menu from shell.
			var itemPointerList = new IntPtr[childPidls.Length];
			for (int i = 0 ; i < childPidls.Length ; i++)
			{
				itemPointerList[i] = childPidls[i].Handle;
			}
			Int32 rgfReserved;
			// GetUIObjectOf takes child pidls of one folder, which is why the common folder was
			// found first.
			commonFolder.GetUIObjectOf(IntPtr.Zero, itemPointerList.Length, itemPointerList, ItemIDList.ContextMenuGuid, out rgfReserved, out shellContextMenu);
			if (shellContextMenu != null)
			{
				// Shell entries are inserted after the copy submenu, using the reserved id range.
				// Holding Shift adds extended verbs.
				shellContextMenu.QueryContextMenu(ContextMenu.Handle, ContextMenu.MenuItems.Count,
					ContextMenuFirstCommand, ContextMenuLastCommand,
					QueryContextMenuFlags.IncludeStatic | (((ModifierKeys & Keys.Shift) != 0) ? QueryContextMenuFlags.ExtendedVerbs : 0) | QueryContextMenuFlags.NoDefault);

				// Make sure none of these items is the default.
				foreach (MenuItem item in ContextMenu.MenuItems)
				{
					item.DefaultItem = false;
				}
			}
		}

        private void contextMenu_copy_old_Click(object sender, EventArgs e)
        {
            // The flags are behind, match, replace and ahead; this copies only the matched text.
            contextMenu_copy_Click(false, true, false, false);
        }

        private void contextMenu_copy_old_line_Click(object sender, EventArgs e)
        {
            // Copies the whole original line: context, match and following context.
            contextMenu_copy_Click(true, true, false, true);
        }

        private void contextMenu_copy_new_Click(object sender, EventArgs e)
        {
            contextMenu_copy_Click(false, false, true, false);
        }

        private void contextMenu_copy_new_line_Click(object sender, EventArgs e)
        {
            contextMenu_copy_Click(true, false, true, true);
        }

		/// <summary>
		/// Builds one line per selected row. Text rows join the chosen parts; path rows copy the
		/// old or new name, with behind choosing the full path, and ignore ahead. With no selection
		/// an empty string is copied.
		/// </summary>
		private void contextMenu_copy_Click(bool behind, bool match, bool replace, bool ahead)
		{
			string text = "";
			for (int i = 0 ; i < SelectedItems.Count ; i++)
			{
				if (i != 0)
					text += Environment.NewLine;
				if (SelectedItems[i].Tag is GreppedText)
				{
					GreppedText o = (GreppedText)SelectedItems[i].Tag;
					if (behind)
						text += o.BehindText;
					if (match)
						text += o.BeforeReplace;
					if (replace)
						text += o.AfterReplace;
					if (ahead)
						text += o.AheadText;
				}
				else if (SelectedItems[i].Tag is GreppedPath)
				{
					GreppedPath path = (GreppedPath)SelectedItems[i].Tag;
					if (match)
					{
						if (behind)
							text += path.FullPathBeforeReplace;
						else
							text += path.BeforeReplace;
					}
					else if (replace)
					{
						if (behind)
							text += path.FullPathAfterReplace;
						else
							text += path.AfterReplace;
					}
				}
			}
			Clipboard.SetDataObject(text);
		}

		#endregion
		#region Balloon

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp (e);
			// Any mouse-up closes an open balloon before a new one may be shown.
			if (balloon != null && balloon.Visible)
			{
				balloon.Close();
			}
			if (((e.Button & MouseButtons.Right) != 0 && (Control.ModifierKeys & Keys.Alt) != 0)
				|| (e.Button & MouseButtons.Middle) != 0)
			{
				// The cursor position at this moment is used instead of e.Location.
				Point screenPoint = MousePosition;
				Point controlPoint = this.PointToClient(screenPoint);
				ListViewItem item = base.GetItemAt(controlPoint.X, controlPoint.Y);
				
				if(item != null)
				{
					balloon = new GrepResultBalloon();
					balloon.GrepResult = (GreppedData) item.Tag;
					balloon.AnchorPoint = screenPoint;
					// The first anchor lets the balloon pick its quadrant. The point is then moved
					// 3 pixels vertically and 1 horizontally and set again; for BottomRight that
					// gives Y+3 and X+1.
					if(balloon.Quadrant == BalloonWindow.BalloonQuadrant.BottomLeft 
						|| balloon.Quadrant == BalloonWindow.BalloonQuadrant.BottomRight)
					{
						screenPoint.Y += 3;
					}
					else
					{
						screenPoint.Y -= 3;
					}
					if(balloon.Quadrant == BalloonWindow.BalloonQuadrant.BottomLeft
						|| balloon.Quadrant == BalloonWindow.BalloonQuadrant.TopLeft)
					{
						screenPoint.X -= 1;
					}
					else
					{
						screenPoint.X += 1;
					}
					balloon.AnchorPoint = screenPoint;
					// The balloon is owned by the form that holds this list.
					balloon.Owner = this.FindForm();
					balloon.Show();
				}
			}
		}
		#endregion		
	}
}
