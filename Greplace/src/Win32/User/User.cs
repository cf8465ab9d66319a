/*
 * Collects Win32 user-interface constants and structures for a list view, its header, a tree view
 * and window hooks, so message-handling code can use named values. The message numbers select a
 * request; ListViewItemInfo and ListViewHitTestInfo carry its data. NotifyInfo and CustomDrawInfo
 * are read from notification pointers during custom drawing, whose stages and reply flags are also
 * defined here. Two delegate types give the signatures for mouse and keyboard hook events.
 */
using System;
using System.Security;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;

namespace Win32.User
{
    public enum Message
    {
        /// <summary>
        /// Control messages are a base plus an offset, e.g. LVM_GETITEMRECT 0x100E is 0x1000 + 14,
        /// TVM_SETIMAGELIST is 0x1100 + 9 and HDM_ORDERTOINDEX is 0x1200 + 15.
        /// </summary>
        HDM_ORDERTOINDEX   = 0x120F,
        LVM_GETITEMRECT    = 0x100E,
        LVM_HITTEST        = 0x1012,
        LVM_GETHEADER      = 0x101F,
        LVM_GETSUBITEMRECT = 0x1038,
        /// <summary>
        /// 0x104B and 0x104C are the wide-character forms, matching ListViewItemInfo's CharSet.Auto
        /// on Unicode Windows.
        /// </summary>
        LVM_GETITEM        = 0x104B,
        LVM_SETEXTENDEDLISTVIEWSTYLE = 0x1036,
        LVM_SETITEM        = 0x104C,		
        TVM_SETIMAGELIST   = 0x1109,

        WM_PAINT           = 0x00F,
        WM_COMMAND         = 0x111,  // 0x0111
        WM_DRAWITEM        = 0x002B,
        WM_MEASUREITEM     = 0x002C,
        WM_INITMENUPOPUP   = 0x0117,
        WM_LBUTTONDBLCLK   = 0x0203,
        WM_NCCALCSIZE      = 0x0083,
        WM_NCPAINT         = 0x0085,
        WM_NCHITTEST       = 0x0084,
        WM_ACTIVATEAPP     = 0x001c,
        WM_CONTEXTMENU     = 0x007B,
        /// <summary>
        /// Reflected WM_NOTIFY: 0x2000 plus WM_NOTIFY's 0x4E, as sent back to the control that
        /// raised the notification.
        /// </summary>
        OCM_NOTIFY         = 0x204E,
        EM_REPLACESEL      = 0x00C2
    }

    [Flags]
    public enum WindowDataIndex
    {
        /// <summary>
        /// Negative index used with the window-long functions to read or write the window style.
        /// </summary>
        Style = -0x00000010
    }

    /// <summary>
    /// Mask bits telling which ListViewItemInfo fields are valid, e.g. Text | State = 0x9 makes
    /// only Text and State be read or filled.
    /// </summary>
    [Flags]
	public enum ListViewItemFlags
	{
		Text					=	0x0001,
		Image					=	0x0002,
		Param					=	0x0004,
		State					=	0x0008,
		Indent					=	0x0010,
		NoRecompute				=	0x0800
	}

    [Flags]
    public enum ListViewHitTestFlags
    {
        Nowhere     = 0x0001,
        OnItemIcon  = 0x0002,
        OnItemLabel = 0x0004,
        OnItemStateIcon = 0x0008,
        /// <summary>
        /// OnItemIcon | OnItemLabel | OnItemStateIcon = 0x2 + 0x4 + 0x8 = 0xE, so testing against
        /// OnItem matches a hit on any part of the item.
        /// </summary>
        OnItem = 0x000E,

        Above	= 0x00000008,
        Below	= 0x00000010,
        ToRight	= 0x00000020,
        ToLeft	= 0x00000040
    }

	/// <summary>
	/// Field order must match the native item struct, because it is passed to the list view as raw
	/// memory.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
	public struct ListViewItemInfo
	{
		public ListViewItemFlags Mask;
		public int        Item;
		public int        SubItem;
		public int        State;
		public int        StateMask;
		[MarshalAs(UnmanagedType.LPTStr)]
		public String     Text;
		public int        TextMax;
		public int        Image;
		public IntPtr     lParam;
		public int        Indent;
	}

    public struct ListViewHitTestInfo
    {
        public System.Drawing.Point pt;
        public ListViewHitTestFlags flags;
        public int iItem;
        public int iSubItem;
    }
	
    
	/// <summary>
	/// Header shared by all notifications; CustomDrawInfo begins with it, so one notification
	/// pointer can be read as either struct.
	/// </summary>
	public struct NotifyInfo
	{
		public IntPtr ControlHandle;
		public int ControlID;
		public NotifyMessage NotifyCode;
	}
	
	public struct CustomDrawInfo
	{
		public NotifyInfo NotifyInfo;
		/// <summary>
		/// Combines a stage with Item or SubItem, e.g. Item | PrePaint = 0x10001 before one item is
		/// drawn.
		/// </summary>
		public CustomDrawStates DrawStage;
		public IntPtr Hdc;
		/// <summary>
		/// It is filled from a native RECT, so it holds the four edges, not a location and a size.
		/// </summary>
		public Rectangle Rectangle;
		public IntPtr Item;
		public CustomDrawItemState ItemState;
		public IntPtr lParam;
	}
	
    [Flags]
	public enum ListViewExStyle: int
	{
		InfoTip		= 0x00000400
	}
    
    [Flags()]
	public enum HeaderStyles : int
	{
		Buttons  = 0x0002
	}

	public enum NotifyMessage : int
	{
		/// <summary>
		/// Notification codes are negative offsets from zero, so custom draw is -12.
		/// </summary>
		NM_CUSTOMDRAW	= -12
	}
	
	[Flags()]
	public enum CustomDrawStates : int
	{
		PrePaint		= 0x00000001,
		PostPaint		= 0x00000002,
		PreErase		= 0x00000003,
		PostErase		= 0x00000004,
		Item			= 0x00010000,
		SubItem			= 0x00020000
	}
	
	public enum CustomDrawItemState : int
	{
		Selected	= 0x0001,
		Grayed		= 0x0002,
		Disabled	= 0x0004,
		Checked		= 0x0008,
		Focused		= 0x0010,
		Default		= 0x0020,
		Hot			= 0x0040,
		Marked		= 0x0080,
		Indeterminate	= 0x0100
	}
	
	/// <summary>
	/// Returned from the custom-draw handler; returning NotifyItemDraw at PrePaint asks for
	/// per-item stages such as 0x10001.
	/// </summary>
	[Flags()]
	public enum CustomDrawReturnFlags : int
	{
		DoDefault			= 0x0,
		NewFont				= 0x2,		
		SkipDefault			= 0x4,		
		NotifyPostPaint		= 0x10,		
		NotifyItemDraw		= 0x20,		
		NotifySubitemDraw	= 0x20,		
		NotifyPostErase		= 0x40		
	}

    /// <summary>
    /// Mouse window messages 0x0200 to 0x020D; Unknown = 0 is the value a default instance holds.
    /// </summary>
    public enum MouseMessages : int 
	{ 
		Unknown			= 0, 
		MouseMove		= 0x0200, 
		LButtonDown		= 0x0201, 
		LButtonUp		= 0x0202, 
		LButtonDblClk	= 0x0203, 
		RButtonDown		= 0x0204, 
		RButtonUp		= 0x0205, 
		RButtonDblClk	= 0x0206, 
		MButtonDown		= 0x0207, 
		MButtonUp		= 0x0208, 
		MButtonDblClk	= 0x0209, 
		MouseWheel		= 0x020A, 
		XButtonDown		= 0x020B, 
		XButtonUp		= 0x020C, 
		XButtonDblClk	= 0x020D 
	} 

    [Flags()]
    public enum ShowWindowStyles : int
    {
        /// <summary>
        /// Each value is one show command code for ShowWindow, from 0 to 11.
        /// </summary>
        Hide = 0,
        ShowNormal = 1,
        ShowMinimized = 2,
        ShowMaximized = 3,
        ShowNormalNoActivate = 4,
        Show = 5,
        Minimize = 6,
        ShowMinimizeNoActive = 7,
        ShowNoActivate = 8,
        Restore = 9,
        ShowDefault = 10,
        ForceMinimize = 11
    }


    /// <summary>
    /// Handler signatures for mouse and keyboard hook events, with sender as the raising object.
    /// </summary>
    public delegate void MouseHookEventHandler(object sender, MouseHookEventArgs e);
    public delegate void KeyboardHookEventHandler(object sender, KeyboardHookEventArgs e);
}
