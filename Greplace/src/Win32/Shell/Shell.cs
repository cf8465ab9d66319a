/*
 * Declares managed counterparts of Windows shell types for COM interop: special-folder numbers,
 * flag sets for context-menu queries and item attributes, and the IShellFolder interface together
 * with the name buffer it fills. A caller holding an IShellFolder turns a path into an item ID
 * list with ParseDisplayName and then passes that pointer to GetAttributesOf, GetUIObjectOf or
 * GetDisplayNameOf. The enums here type those calls' flags and results. Item ID lists travel only
 * as IntPtr, so the managed side never sees their layout.
 */
using System;
using System.Runtime.InteropServices;

namespace Win32.Shell
{
	/// <summary>
	/// Values follow the shell's CSIDL numbering: members without an explicit value count up from
	/// the previous one, so Internet is 1 and StartMenu is 0x0B.
	/// </summary>
	public enum SpecialFolder: int
	{
		Desktop             = 0x0000,  // ::{00021400-0000-0000-C000-000000000046}
			Internet,							// Internet Explorer (icon on desktop)
			Programs,							// Start Menu\Programs
			Controls,							// My Computer\Control Panel
			Printers,							// My Computer\Printers
			Personal,							// My Documents
			Favorites,							// <user name>\Favorites
			Startup,							// <user name>\Start Menu\Programs\Startup
			Recent,								// <user name>\Recent
			SendTo,								// <user name>\SendTo
			BitBucket,							// <user name>\Recycle Bin
			StartMenu,							// <user name>\Start Menu
			/// <summary>
			/// Pinning this to 0x10 skips 0x0C to 0x0F, so Drives becomes 0x11 and PrintHood 0x1B.
			/// </summary>
			DesktopDirectory    = 0x0010,		// <user name>\Desktop
			Drives,								// My Computer
			Network,							// Network Neighborhood (My Network Places)
			NetHood,							// <user name>\nethood
			Fonts,								// windows\fonts
			Templates,
			CommonStartMenu,					// All Users\Start Menu
			CommonPrograms,						// All Users\Start Menu\Programs
			CommonStartup,						// All Users\Startup
			CommonDesktopDirectory,				// All Users\Desktop
			ApplicationData,					// <user name>\Application Data
			PrintHood,							// <user name>\PrintHood
			/// <summary>
			/// Pinned to 0x1D, which leaves 0x1C unused and makes CommonAlternateStartup 0x1E
			/// through History at 0x22.
			/// </summary>
			AlternateStartup = 0x001d,			// non localized startup
			CommonAlternateStartup,				// non localized common startup
			CommonFavorites,
			InternetCache,
			Cookies,
			History
	}
	
	/// <summary>
	/// These bits are combined, e.g. DefaultOnly | CanRename gives 0x11; uint is needed because
	/// Reserved sets the top bit.
	/// </summary>
	[Flags()]
	public enum QueryContextMenuFlags: uint
	{
		Normal			= 0x00000000, 
		DefaultOnly		= 0x00000001,
		VerbsOnly		= 0x00000002, 
		Explore			= 0x00000004, 
		NoVerbs			= 0x00000008, 
		CanRename		= 0x00000010, 
		NoDefault		= 0x00000020, 
		IncludeStatic	= 0x00000040, 
		ExtendedVerbs	= 0x00000100,
		Reserved		= 0xffff0000
	}
	
	public enum StrRetType
	{
		WStr   = 0x0000,
		Offset = 0x0001,
		CStr   = 0x0002,
	}
	
	/// <summary>
	/// ComImport with an IUnknown base means the methods map to vtable slots in declaration order
	/// after the three IUnknown slots, so reordering or removing one calls the wrong native method.
	/// </summary>
	[ 
		ComImport,
		InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
		Guid("000214E6-0000-0000-C000-000000000046")
	] 
	public interface IShellFolder
	{
		/// <summary>
		/// PreserveSig returns the HRESULT as an int instead of throwing, so every caller must
		/// check it; a negative value means failure.
		/// </summary>
		[PreserveSig()]
		int ParseDisplayName(
			IntPtr  hWnd,
			IntPtr bindingContext,
			[MarshalAs(UnmanagedType.LPWStr)] string path,
			out int   chEaten,
			out IntPtr    idList,
			ref int    attributes
		);
		
		[PreserveSig()]
		int EnumObjects(
			IntPtr      hWnd,
			EnumFlags   flags,
			out IEnumIDList    enumList
		);
		
		[PreserveSig()]
		int BindToObject(
			IntPtr   idList,
			IntPtr   bindingContext,
			[MarshalAs(UnmanagedType.LPStruct)] Guid  refiid,
			out IShellFolder  folder
		);
		
		[PreserveSig()]
		int BindToStorage(
			IntPtr    idList,
			IntPtr  bindingContext,
			[MarshalAs(UnmanagedType.LPStruct)] Guid  riid,
			IntPtr  pVoid
		);
		
		[PreserveSig()]
			int CompareIDs(
			int    lparam,
			IntPtr    idList1,
			IntPtr    idList2
		);
		
		[PreserveSig()]
			int CreateViewObject(
			IntPtr  hWnd,
			[MarshalAs(UnmanagedType.LPStruct)] Guid   riid,
			IntPtr   pVoid
		);
		
		/// <summary>
		/// idList is passed by reference, so the native side receives the address of a single
		/// pointer, read as a one-element array.
		/// </summary>
		[PreserveSig()]
		int GetAttributesOf(
			int   count,
			ref IntPtr    idList,
			out ItemAttributes  attributes
		);
		
		/// <summary>
		/// riid picks the interface the folder returns; the result is exposed here as
		/// IContextMenu2.
		/// </summary>
		[PreserveSig()]
		int GetUIObjectOf(
			IntPtr  hWnd,
			int   count,
			[MarshalAs(UnmanagedType.LPArray)] IntPtr[]   idLists,
			[MarshalAs(UnmanagedType.LPStruct)] Guid   riid,
			out int            arrayInOut,
			out IContextMenu2    menu
		);
		
		/// <summary>
		/// strRet.Type tells how to read strRet.Value, as described on StrRetType.
		/// </summary>
		[PreserveSig()]
		int GetDisplayNameOf(
			IntPtr   idList,
			GetDisplayNameOfFlags flags,
			out StrRet strRet
		);
		
		[PreserveSig()]
		int SetNameOf(					
			IntPtr  hWnd,					
			IntPtr   idList,					
			IntPtr   pOLEString,					
			int   flags,					
			ref IntPtr	 pItemIDList				
		);
	}

	/// <summary>
	/// Some members share a value, e.g. IsGhosted and IsHidden, and HasSubFolder and ContentsMask,
	/// so Enum.ToString may show either name for the same bit.
	/// </summary>
	[Flags()]
	public enum ItemAttributes: uint
	{
		CanCopy              = 0x00000001,
		CanMove              = 0x00000002,
		CanLink              = 0x00000004,
		CanRename            = 0x00000010,
		CanDelete            = 0x00000020,
		HasPropertySheet     = 0x00000040,
		DropTarget           = 0x00000100,
		CanMoniker           = 0x00400000,
		/// <summary>
		/// Equals CanCopy|CanMove|CanLink|CanRename|CanDelete|HasPropertySheet|DropTarget:
		/// 0x1+0x2+0x4+0x10+0x20+0x40+0x100 = 0x177.
		/// </summary>
		CapabilityMask       = 0x00000177,
		IsLink               = 0x00010000,
		IsShared             = 0x00020000,
		IsReadOnly           = 0x00040000,
		IsGhosted            = 0x00080000,
		IsHidden             = 0x00080000,
		/// <summary>
		/// Covers IsLink, IsShared, IsReadOnly and IsGhosted: 0x10000+0x20000+0x40000+0x80000 =
		/// 0xF0000.
		/// </summary>
		DisplayAttributeMask = 0x000F0000,
		IsFileSystemAncestor = 0x10000000,
		IsFolder             = 0x20000000,
		IsFileSystem         = 0x40000000,
		HasSubFolder         = 0x80000000,
		ContentsMask         = 0x80000000,
		Validate             = 0x01000000,
		Removable            = 0x02000000,
		Compressed           = 0x04000000,
		Browsable            = 0x08000000,
		NonEnumerated        = 0x00100000,
		NewContent           = 0x00200000,
	}

	public struct StrRet
	{
		public StrRetType Type;
		/// <summary>
		/// A fixed 1024-byte inline buffer after Type; its bytes mean a string pointer, an offset
		/// or inline ANSI text depending on Type.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=1024)]
		public byte[] Value;
	}
}
