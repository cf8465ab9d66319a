using System;
using System.Runtime.InteropServices;

namespace Win32.Shell
{
	/// <summary>
	/// Flags used by the IShellFolder::EnumObjects() method to indicate which items to include in the enumeration.
	/// </summary>
	[Flags]
	public enum EnumFlags
	{
		/// <summary>Include items that are folders.</summary>
		Folders = 0x0020,

		/// <summary>Include items that are not folders.</summary>
		NonFolders = 0x0040,

		/// <summary>Include hidden items.</summary>
		IncludeHidden = 0x0080,
	}

	/// <summary>
	/// Flags used by IShellFolder::GetDisplayNameOf() and IShellFolder::SetNameOf().
	/// </summary>
	[Flags]
	public enum GetDisplayNameOfFlags
	{
		/// <summary>
		/// Retrieves the item's normal display name, which is a name suitable for general display as
		/// the result of a parsing operation. Note that the normal display name might not be the
		/// true name of the item; the display name may be formatted into a more readable form.
		/// </summary>
		Normal = 0,

		/// <summary>
		/// Gets the name of the item in the context of the parent folder. This specifies an item's
		/// display name relative to its parent folder and is the opposite of SIGDN_NORMALDISPLAY.
		/// </summary>
		InFolder = 0x0001,

		/// <summary>
		/// Windows 2000 and Windows XP: Gets the path for editing. A path is appropriate only if all
		/// of the elements in the IDList are parsable forms. This operation succeeds if
		/// IShellFolder::GetFolderTargetClsid returns S_OK, and it succeeds for any IDList containing
		/// the following IDs only.
		/// <list type="bullet">
		/// <item>CLSID_Briefcase</item>
		/// <item>CLSID_CControlPanel</item>
		/// <item>CLSID_ShellFSFolder</item>
		/// <item>CLSID_ShellNetwork</item>
		/// <item>CLSID_UnixDomainShellFSFolder</item>
		/// <item>CLSID_RecycleBin</item>
		/// </list>
		/// This excludes virtual folders and overwritten code. Internet Explorer 3.x and 4.x install
		/// code that overwrite CLSID_CControlPanel, preventing <b>NormalEditing</b> from succeeding
		/// for mapping for <c>Control Panel\AddRemove</c>.
		/// </summary>
		IncludeNonFileSystem = 0x2000,

		/// <summary>
		/// Windows Vista and later. If the user is browsing, this is for parsing purposes.
		/// If the user is saving a document, this is more of an open or save display name.
		/// </summary>
		ForAddressBar = 0x4000,

		/// <summary>
		/// This item's output value for parsing that is always independent of the chosen UI command,
		/// and provides SFGAO flags with the SFGAO_FILESYSTEM and SFGAO_FILESYSANCESTOR flags
		/// appropriately set and a file system path as its pszPath output. This flag is different from
		/// GetDisplayNameOfFlags.ForParsing in that a shell item providing both
		/// GetDisplayNameOfFlags.ForParsingAddress and GetDisplayNameOfFlags.ForParsing can return
		/// different strings for each case.
		/// </summary>
		ForParsing = 0x8000,
	};

	/// <summary>
	/// Contains information about a command invoked from an IContextMenu interface.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
	public struct ContextMenuInvokeCommandInfo
	{
		/// <summary>Size of the structure, in bytes.</summary>
		public int StructureSize;

		public int Mask;

		/// <summary>
		/// Handle of the window owning the menu. No owner is necessary for menus associated
		/// solely with the view object, which then uses its own hwnd parameter in
		/// IContextMenu2::QueryContextMenu.
		/// </summary>
		public IntPtr Owner;

		/// <summary>
		/// Verb holds either a pointer to a string or a command offset in its low word.
		/// </summary>
		public IntPtr Verb;
		public IntPtr Parameters;
		public IntPtr lpDirectory;
		public Win32.User.ShowWindowStyles ShowStyle;
		public int HotKey;
		public IntPtr IconHandle;
	};

	/// <summary>
	/// Exposes methods that can insert and manipulate menu items from shell context menu extension handlers.
	/// </summary>
	[ComImport, Guid( "000214f4-0000-0000-C000-000000000046" )]
	[System.Runtime.InteropServices.InterfaceType( System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface IContextMenu2
	{
		[PreserveSig]
		int QueryContextMenu( IntPtr hMenu, int indexMenu, int idFirstCommand, int idLastCommand, QueryContextMenuFlags flags );

		[PreserveSig]
		int InvokeCommand( ref ContextMenuInvokeCommandInfo ici );

		[PreserveSig]
		int GetCommandString( int idCommand, int type, int reserved, System.Text.StringBuilder commandName, int cchMax );

		[PreserveSig]
		int HandleMenuMsg( int message, IntPtr wParam, IntPtr lParam );
	};
}
