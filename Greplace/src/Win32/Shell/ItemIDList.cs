using System;
using System.Text;
using System.Runtime.InteropServices;

namespace Win32.Shell
{
	/// <summary>
	/// An ItemIDList, also called "pidl" or "ItemIDList", is a low-level ID that uniquely identifies the
	/// location of an item in a Shell namespace. IShellFolder methods use pidls to specify
	/// files and folders to work with.
	/// </summary>
	/// <remarks>
	/// PIDL handling functions require some understanding of the structure of an item identifier list.
    /// <para>
    /// Each pidl has two parts: a directory part (one or more ITEMIDs) as well as a name part. The
    /// directory path identifies the folder (such as the desktop or Control Panel folder) that contains
    /// the file or folder. The file or folder name is unique in the directory part and is identified by the
    /// name part of the pidl.
    /// </para>
    /// <para>
    /// The name part of a pidl is a single ITEMID followed by a 16-bit zero value. This value must be
    /// zero, because it indicates that the parent folder has no more names to parse.
	/// </para>
    /// <para>
	/// The pidl is variable length and recursive. Each element of a pidl (ITEMID)
	/// has a 16-bit size variable follow by the data of the element. The end of the
	/// pidl is defined by the last ITEMID being followed by a 16-bit zero sized ITEMID.
	/// </para>
	/// </remarks>
	public class ItemIDList: IDisposable
	{
		/// <summary>
		/// Holds a pidl owned by this object; it is freed with FreeCoTaskMem, so it must come from
		/// COM task memory.
		/// </summary>
		IntPtr handle;

		/// <summary>The handle of the shell item ID list.</summary>
		public IntPtr Handle
		{
			get
			{
				return handle;
			}
		}

		/// <summary>
		/// Initializes a new instance of the ItemIDList class.
		/// </summary>
		/// <param name="handle">The handle of the shell item ID list.</param>
		public ItemIDList( IntPtr handle )
		{
			this.handle = handle;
		}

		/// <summary>
		/// Frees the unmanaged resources of the ItemIDList instance.
		/// </summary>
		~ItemIDList() { Dispose( false ); }

		/// <summary>
		/// Disposes resources used by the ItemIDList instance.
		/// </summary>
		public void Dispose()
		{
			Dispose( true );

			// done
			GC.SuppressFinalize( this );
		}

		/// <summary>
		/// Disposes resources used by the ItemIDList instance.
		/// </summary>
		/// <param name="disposing">False if disposing from finalizer.</param>
		protected virtual void Dispose( bool disposing )
		{
			// Clearing the handle after freeing means a second Dispose, or the finalizer after it,
			// frees nothing.
			if( Handle != IntPtr.Zero )
			{
				Marshal.FreeCoTaskMem( Handle );
				handle = IntPtr.Zero;
			}
		}

		/// <summary>
		/// Gets the byte length of the item ID list.
		/// </summary>
		public int Length
		{
			get
			{
				IntPtr pidl = Handle;

				// Walks entries until the 16-bit zero terminator; the length leaves out those two
				// bytes. For entries of 14 and 20 bytes, Length is 34.
				while( IsValidPointer( pidl ) )
				{
					pidl = GetNextPartAddress( pidl );
				}

				return (int)( pidl.ToInt64() - Handle.ToInt64() );
			}
		}

		/// <summary>
		/// Gets a pointer to the item ID after a given pointer of an item ID.
		/// </summary>
		private static IntPtr GetNextPartAddress( IntPtr pidl )
		{
			if( !IsValidPointer( pidl ) )
			{
				return IntPtr.Zero;
			}

			// The first 16 bits of each entry hold its whole size in bytes, counting those two
			// bytes, so adding them gives the next entry.
			return new IntPtr( pidl.ToInt64() + Marshal.ReadInt16( pidl ) );
		}

		/// <summary> Gets the file system path of an item ID list. </summary>
		public string Path
		{
			get
			{
				// The path is read into a buffer of 1024 characters; items with no file-system
				// path give an empty string.
				StringBuilder path = new StringBuilder( 1024 );

				SHGetPathFromIDList( Handle, path );

				return path.ToString();
			}
		}

		/// <summary>
		/// Splits the file system path into directory part.
		/// </summary>
		/// <returns>The directory part of the ItemIDList object or null if operation failed.</returns>
		public ItemIDList GetDirectoryPart()
		{
			IntPtr pidl = Handle;

			if( !IsValidPointer( pidl ) )
			{
				return null;
			}

			IntPtr next;

			// Stops at the last entry, so the directory part is every byte before it.
			while( IsValidPointer( next = GetNextPartAddress( pidl ) ) )
			{
				pidl = next;
			}

			int length = (int)( pidl.ToInt64() - Handle.ToInt64() );

			Byte[] data = new Byte[length];

			Marshal.Copy( Handle, data, 0, length );

			// Two extra bytes hold the zero terminator written below. A single-entry list gives
			// length 0, which is a valid empty list, the desktop.
			IntPtr newPidl = Marshal.AllocCoTaskMem( length + 2 );

			Marshal.Copy( data, 0, newPidl, length );

			Marshal.WriteInt16( newPidl, length, 0 );

			return new ItemIDList( newPidl );
		}

		/// <summary>
		/// Splits the file system path into name part.
		/// </summary>
		/// <returns>The name part of the ItemIDList object or null if operation failed.</returns>
		public ItemIDList GetNamePart()
		{
			IntPtr pidl = Handle;

			if( !IsValidPointer( pidl ) )
			{
				return null;
			}

			IntPtr next;

			while( IsValidPointer( next = GetNextPartAddress( pidl ) ) )
			{
				pidl = next;
			}

			// The name part is only the last entry, copied with a new terminator.
			IntPtr end = GetNextPartAddress( pidl );

			int length = (int)( end.ToInt64() - pidl.ToInt64() );

			Byte[] data = new Byte[length];

			Marshal.Copy( pidl, data, 0, length );

			IntPtr newPidl = Marshal.AllocCoTaskMem( length + 2 );

			Marshal.Copy( data, 0, newPidl, length );

			Marshal.WriteInt16( newPidl, length, 0 );

			return new ItemIDList( newPidl );
		}

		/// <summary>
		/// Concatenates two item ID lists and returns a copy of the resulting combined item ID list.
		/// </summary>
		/// <param name="directory">The preceding part of the item ID list.</param>
		/// <param name="name">The following part of the item ID list.</param>
		/// <returns>A ItemIDList object whose value is (directory + name).</returns>
		public static ItemIDList operator +( ItemIDList directory, ItemIDList name )
		{
			// A null side adds nothing; a result with both sides null is only the terminator.
			IntPtr lhs = ( directory != null ) ? directory.Handle : IntPtr.Zero;
			IntPtr rhs = ( name != null ) ? name.Handle : IntPtr.Zero;

			int leftSize  = ( directory != null ) ? directory.Length : 0;
			int rightSize = ( name != null ) ? name.Length : 0;
			int size = leftSize + rightSize;

			Byte[] data = new Byte[size];

			if( lhs != IntPtr.Zero )
			{
				Marshal.Copy( lhs, data, 0, leftSize );
			}

			if( rhs != IntPtr.Zero )
			{
				Marshal.Copy( rhs, data, leftSize, rightSize );
			}

			// The sum is copied without either source's terminator, and one terminator is added at
			// the end.
			IntPtr pidl = Marshal.AllocCoTaskMem( size + 2 );

			Marshal.Copy( data, 0, pidl, size );

			Marshal.WriteInt16( pidl, size, 0 );

			return new ItemIDList( pidl );
		}

		/// <summary>
		///  Determines if a ptr is pointing to a valid item ID.
		/// </summary>
		/// <param name="ptr">The pointer to be tested.</param>
		/// <returns>Returns <c>true</c> if the pointer points a valid item ID, otherwise <c>false</c>.</returns>
		private static bool IsValidPointer( IntPtr ptr )
		{
			// A null pointer or a zero size field both mark the end of the list.
			return ( ptr != IntPtr.Zero ) && ( Marshal.ReadInt16( ptr ) != 0 );
		}

		/// <summary>
		/// Gets the index of an image for an item ID list.
		/// </summary>
		/// <param name="flags">The flags to specify the image type.</param>
		/// <returns>The icon index.</returns>
		public int GetIconIndex( FileInfoFlags flags )
		{
			FileInfo fileInfo = new FileInfo();

			Methods.SHGetFileInfo(
				Handle,
				0,
				out fileInfo,
				Marshal.SizeOf( fileInfo ),
				flags | FileInfoFlags.PIDL | FileInfoFlags.SysIconIndex
			);

			return fileInfo.IconIndex;
		}

		/// <summary>
		/// Gets the system image list.
		/// </summary>
		/// <param name="flags">The flags to specify the image type.</param>
		/// <returns>The handle of the image list.</returns>
		public static IntPtr GetImageList( FileInfoFlags flags )
		{
			return GetImageList( flags, IntPtr.Zero );
		}

		/// <summary>
		/// Gets the system image list.
		/// </summary>
		/// <param name="flags">The flags to specify the image type.</param>
		/// <param name="owner">The handle of the owner window.</param>
		/// <returns>The handle of the image list.</returns>
		public static IntPtr GetImageList( FileInfoFlags flags, IntPtr owner )
		{
			FileInfo fileInfo = new FileInfo();

			// With SysIconIndex, SHGetFileInfo returns the handle of the system image list; the
			// desktop pidl only serves to make that call.
			return new IntPtr(
			   Methods.SHGetFileInfo(
					GetSpecialIDList( SpecialFolder.Desktop, owner ).Handle,
					0,
					out fileInfo,
					Marshal.SizeOf( fileInfo ),
					flags | FileInfoFlags.PIDL | FileInfoFlags.SysIconIndex )
			);
		}

		/// <summary>
		/// Gets the attributes of the item specified by an item ID list.
		/// </summary>
		/// <param name="mask">The attributes of interest.</param>
		/// <returns>The item attributes.</returns>
		public ItemAttributes GetAttributes( ItemAttributes mask )
		{
			// The mask goes in and the same variable receives the attributes back.
			ItemAttributes attributes = mask;

			using( ItemIDList nameIDList = GetNamePart(), directoryIDList = GetDirectoryPart() )
			{
				IntPtr[] pidls = new IntPtr[1];

				pidls[0] = nameIDList.Handle;

				// The parent folder is asked about its child, so the query takes the name part
				// relative to the directory part.
				directoryIDList.ToShellFolder().GetAttributesOf( 1, ref pidls[0], out attributes );

				return attributes;
			}
		}

		/// <summary>
		/// Gets the friendly name of the item specified an item ID list.
		/// </summary>
		public string DisplayName
		{
			get
			{
				FileInfo fileInfo = new FileInfo();

				Methods.SHGetFileInfo(
					Handle,
					0,
					out fileInfo,
					Marshal.SizeOf( fileInfo ),
					FileInfoFlags.PIDL | FileInfoFlags.DisplayName
				);

				return fileInfo.DisplayName;
			}
		}

		/// <summary>
		/// Gets a shell folder corresponding to a given item ID list. 
		/// This method always returns a desktop folder if the given item ID list is null.
		/// </summary>
		/// <returns>A shell folder object.</returns>
		public IShellFolder ToShellFolder()
		{
			// An empty list stands for the desktop, which the desktop folder cannot bind to.
			if( Length == 0 )
			{
				return DesktopFolder;
			}

			IShellFolder shellFolder;
			DesktopFolder.BindToObject(
				Handle,
				IntPtr.Zero,
				ShellFolderGuid,
				out shellFolder
			);
			return shellFolder;
		}

		/// <summary>
		/// Creates an item ID list which contains a given file system path.
		/// </summary>
		/// <param name="path">The file system path.</param>
		/// <returns>The itemIDList object or null if operation failed.</returns>
		public static ItemIDList FromPath( string path )
		{
			return FromPath( path, IntPtr.Zero );
		}

		/// <summary>
		/// Creates an item ID list which contains a given file system path.
		/// </summary>
		/// <param name="path">The file system path.</param>
		/// <param name="owner">The handle of the owner window.</param>
		/// <returns>The itemIDList object or null if operation failed.</returns>
		public static ItemIDList FromPath( string path, IntPtr owner )
		{
			int	eaten, attributes = 0;

			IntPtr pidl;

			// A non-zero HRESULT means parsing failed, and null is returned.
			if(
				DesktopFolder.ParseDisplayName( owner, IntPtr.Zero, path, out eaten, out pidl, ref attributes )
				!=
				0
			)
			{
				return null;
			}

			return new ItemIDList( pidl );
		}

		/// <summary>
		/// Gets an IContextMenu2 interface for the item specified by an item ID list.
		/// </summary>
		/// <returns>The IContextMenu2 interface.</returns>
		public IContextMenu2 GetContextMenu()
		{
			return GetContextMenu( IntPtr.Zero );
		}

		/// <summary>
		/// Gets an IContextMenu2 interface for the item specified by an item ID list.
		/// </summary>
		/// <param name="owner">The handle of the owner window.</param>
		/// <returns>The IContextMenu2 interface.</returns>
		public IContextMenu2 GetContextMenu( IntPtr owner )
		{
			if( Length == 0 )
			{
				return null;
			}
			
			
			
			// GetUIObjectOf takes child pidls relative to the parent folder, hence the name part.
			using( ItemIDList nameIDList = GetNamePart(), directoryIDList = GetDirectoryPart() )
			{
				IntPtr[] pidls=new IntPtr[1]
				{ nameIDList.Handle, };


				int dummy;
				IContextMenu2 contextMenu;

				directoryIDList.ToShellFolder().GetUIObjectOf(
					owner,
					1,
					pidls,
					ContextMenuGuid,
					out dummy,
					out contextMenu 
				);

				return contextMenu;
			}

		}

		/// <summary>
		/// Gets an enumeration interface which enumerates the contents of the item ID list.
		/// </summary>
		/// <param name="flags">The flags to indicate which items to include in the enumeration.</param>
		/// <returns>The enumeration interface.</returns>
		public IEnumIDList EnumObjects( EnumFlags flags )
		{
			return EnumObjects( flags, IntPtr.Zero );
		}

		/// <summary>
		/// Gets an enumeration interface which enumerates the contents of the item ID list.
		/// </summary>
		/// <param name="flags">The flags to indicate which items to include in the enumeration.</param>
		/// <param name="owner">The handle of the owner window.</param>
		/// <returns>The enumeration interface.</returns>
		public IEnumIDList EnumObjects( EnumFlags flags, IntPtr owner )
		{
			IEnumIDList list;

			ToShellFolder().EnumObjects(
				owner,
				flags,
				out list
			);

			return list;
		}

		/// <summary>
		/// Gets an item ID list for a special folder.
		/// </summary>
		/// <param name="folder">The special folder.</param>
		/// <returns>The ItemIDList object.</returns>
		public static ItemIDList GetSpecialIDList( SpecialFolder folder )
		{
			return GetSpecialIDList( folder, IntPtr.Zero );
		}

		/// <summary>
		/// Gets an item ID list for a special folder.
		/// </summary>
		/// <param name="folder">The special folder.</param>
		/// <param name="owner">The handle of the owner window.</param>
		/// <returns>The ItemIDList object.</returns>
		public static ItemIDList GetSpecialIDList( SpecialFolder folder, IntPtr owner )
		{
			IntPtr pidl;

			// The HRESULT is ignored; a failure leaves an ItemIDList with a zero handle.
			SHGetSpecialFolderLocation( owner, folder, out pidl );

			return new ItemIDList( pidl );
		}

		private static IShellFolder GetDesktopFolder()
		{
			IShellFolder shellFolder;
			SHGetDesktopFolder( out shellFolder );
			return shellFolder;
		}

		[DllImport( "Shell32" )]
		private static extern int SHGetSpecialFolderLocation(
			IntPtr hwndOwner,
			SpecialFolder nFolder,
			out IntPtr pidl
		);

		[DllImport( "shell32" )]
		private static extern int SHGetDesktopFolder( out IShellFolder result );

		[DllImport( "Shell32" )]
		private static extern int SHGetPathFromIDList( IntPtr idl, StringBuilder path );

		/// <summary>
		/// Interface ids for IShellFolder and IContextMenu.
		/// </summary>
		private static readonly Guid ShellFolderGuid = new Guid( "000214E6-0000-0000-C000-000000000046" );
		public static readonly Guid ContextMenuGuid = new Guid( "000214f4-0000-0000-C000-000000000046" );
		/// <summary>
		/// Built once per process and shared by every instance.
		/// </summary>
		public static readonly IShellFolder DesktopFolder = GetDesktopFolder();
	}

	[ComImport, Guid( "000214f2-0000-0000-C000-000000000046" )]
	[System.Runtime.InteropServices.InterfaceType( ComInterfaceType.InterfaceIsIUnknown)]
	public interface IEnumIDList
	{
		/// <summary>
		/// Next returns S_OK when it fetches items and S_FALSE when the listing is done; the caller
		/// frees each pidl returned.
		/// </summary>
		[PreserveSig]
		int Next( int count, out IntPtr idList, out int fetched );
		[PreserveSig]
		int Skip( int count );
		[PreserveSig]
		int Reset();
		[PreserveSig]
		int Clone( out IEnumIDList list );
	}
}
