using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Win32.Kernel;

namespace Win32.User
{
	/// <summary>
	/// Provides mouse and keyboard hooking facilities.
	/// </summary>
	/// <remarks>
	/// Drag this component onto a control and implement OnMouseHook and OnKeyboardHook.
	/// </remarks>
	public class Hooks : Component
	{
		/// <summary>
		/// Thread-local mouse and keyboard hooks for the thread that creates this component, raised
		/// as events.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private IntPtr mouseHookHandle;
		/// <summary>
		/// Each GCHandle keeps its hook delegate alive; if the delegate were collected, native code
		/// would call freed memory.
		/// </summary>
		private GCHandle mouseHookProcedureHandle;
		private IntPtr keyboardHookHandle;
		private GCHandle keyboardHookProcedureHandle;

		public Hooks( IContainer container ) : this()
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
		}

		/// <summary>Initializes a new instance of the Hooks class.</summary>
		public Hooks()
		{
			///
			/// This call is required by the Windows.Forms Designer.
			/// 
			InitializeComponent();

			///
			/// Initialize hooks if not in design mode
			/// 
			if( !DesignMode ) { InitializeHooks(); }
		}

		~Hooks() { Dispose( false ); }

		/// <summary>
		/// Runs from Dispose or from the finalizer, and unhooks before freeing each delegate handle
		/// so that no callback reaches a freed delegate.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( mouseHookHandle != IntPtr.Zero )
			{
				UnhookWindowsHookEx( mouseHookHandle );
				mouseHookHandle = IntPtr.Zero;
			}

			if( mouseHookProcedureHandle.IsAllocated )
			{
				mouseHookProcedureHandle.Free();
			}

			if( keyboardHookHandle != IntPtr.Zero )
			{
				UnhookWindowsHookEx( keyboardHookHandle );
				keyboardHookHandle = IntPtr.Zero;
			}

			if( keyboardHookProcedureHandle.IsAllocated )
			{
				keyboardHookProcedureHandle.Free();
			}

			base.Dispose( disposing );
		}

		public void InitializeHooks()
		{
			HookProc hookProcedure = new HookProc( MouseHookProcedure );

			mouseHookProcedureHandle = GCHandle.Alloc( hookProcedure );

			// A zero module handle together with the current thread id installs a hook on this
			// thread only.
			mouseHookHandle = SetWindowsHookEx(
				HookType.Mouse,
				hookProcedure,
				IntPtr.Zero,
				Win32.Kernel.Methods.GetCurrentThreadId()
			);

			hookProcedure = new HookProc( KeyboardHookProcedure );

			keyboardHookProcedureHandle = GCHandle.Alloc( hookProcedure );

			keyboardHookHandle = SetWindowsHookEx(
				HookType.Keyboard,
				hookProcedure,
				IntPtr.Zero,
				Win32.Kernel.Methods.GetCurrentThreadId()
			);
		}

		private delegate IntPtr HookProc( int code, IntPtr wparam, IntPtr lparam );

		private IntPtr MouseHookProcedure( int code, IntPtr wparam, IntPtr lparam )
		{
			IntPtr result;

			try
			{
				// A negative code must be passed on untouched, without handling it here.
				if( code >= 0)
				{
					OnMouseHook( new MouseHookEventArgs( wparam, lparam ) );
				}
			}
			finally
			{
				// The call in finally passes the message on to the next hook even if a handler
				// throws.
				result = CallNextHookEx( mouseHookHandle, code, wparam, lparam );
			}

			return result;
		}

		/// <summary>
		/// Occurs when a system mouse message is ready for processing.
		/// </summary>
		public event MouseHookEventHandler MouseHook;

		/// <summary>
		/// Raises the MouseHook event.
		/// </summary>
		/// <param name="e">A MouseHookEventArgs that contains the event data.</param>
		protected virtual void OnMouseHook( MouseHookEventArgs e )
		{
			if( MouseHook != null )
			{
				MouseHook( this, e );
			}
		}

		private IntPtr KeyboardHookProcedure( int code, IntPtr wparam, IntPtr lparam )
		{
			IntPtr result;

			try
			{
				if( code >= 0)
				{
					OnKeyboardHook( new KeyboardHookEventArgs( wparam, lparam ) );
				}
			}
			finally
			{
				result = CallNextHookEx( keyboardHookHandle, code, wparam, lparam );
			}

			return result;
		}

		/// <summary>
		/// Occurs when a system keyboard message is ready for processing.
		/// </summary>
		public event KeyboardHookEventHandler KeyboardHook;

		/// <summary>
		/// Raises the KeyboardHook event.
		/// </summary>
		/// <param name="e">A KeyboardHookEventArgs that contains the event data.</param>
		protected virtual void OnKeyboardHook( KeyboardHookEventArgs e )
		{
			if( KeyboardHook != null )
			{
				KeyboardHook( this, e );
			}
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		[DllImport( "User32.dll" )]
		private static extern void UnhookWindowsHookEx( IntPtr handle );

		/// <summary>
		/// The hook type values as used by SetWindowsHookEx.
		/// </summary>
		private enum HookType
		{
			Keyboard = 2,
			Mouse = 7
		};

		[DllImport( "User32.dll" )]
		private static extern IntPtr SetWindowsHookEx( HookType idHook, [MarshalAs( UnmanagedType.FunctionPtr ) ] HookProc lpfn, IntPtr hinstance, Int32 threadID );

		[DllImport( "User32.dll" )]
		private static extern IntPtr CallNextHookEx( IntPtr handle, int code, IntPtr wparam, IntPtr lparam );
	}

	/// <summary>
	/// Represents the arguments used to handle Hooks.MouseHook events.
	/// </summary>
	public class MouseHookEventArgs
	{
		private MouseMessages message;
		private Point point;
		private IntPtr hwnd;
		private HitTestCodes hitTestCode;
		private IntPtr extraInfo;

		///<summary>
		/// Gets the message identifier of a mouse message.
		///</summary>
		public MouseMessages Message
		{
			get
			{
				return message;
			}
		}

		/// <summary>
		/// Gets the x- and y-coordinates, in screen coordinates, of the cursor.
		/// </summary>
		public Point Point
		{
			get
			{
				return point;
			}
		}

		/// <summary>
		/// Gets the handle of the window that will receive the mouse message.
		/// </summary>
		public IntPtr Hwnd
		{
			get
			{
				return hwnd;
			}
		}

		/// <summary>
		/// Gets specifying where the cursor is.
		/// </summary>
		public HitTestCodes HitTestCode
		{
			get
			{
				return hitTestCode;
			}
		}

		/// <summary>
		/// Gets the extra information of this mouse message.
		/// </summary>
		public IntPtr ExtraInfo
		{
			get
			{
				return extraInfo;
			}
		}

		[StructLayout( LayoutKind.Sequential )]
		private struct MouseHookStruct
		{
			public Win32.User.Point Point;
			public IntPtr HWnd;
			public HitTestCodes HitTestCode;
			public IntPtr ExtraInfo;
		};

		public MouseHookEventArgs( IntPtr wparam, IntPtr lparam )
		{
			// A message not listed in MouseMessages is stored as 0.
			this.message = (MouseMessages)( Enum.IsDefined( typeof( MouseMessages ), wparam.ToInt32() ) ? wparam.ToInt32() : 0 );

			// lparam points to the hook structure, whose field order must match the native layout.
			MouseHookStruct mhs = (MouseHookStruct)Marshal.PtrToStructure( lparam, typeof( MouseHookStruct ) );

			this.point = mhs.Point;
			this.hwnd = mhs.HWnd;
			this.hitTestCode = mhs.HitTestCode;
			this.extraInfo = mhs.ExtraInfo;
		}
	}

	public class KeyboardHookEventArgs : EventArgs
	{
		[Flags]
		private enum KeyFlags : uint
		{
			/// <summary>
			/// Bit fields of the keystroke lParam; Pressed and PreviousPressed are bits 31 and 30.
			/// </summary>
			RepeatCount		= 0x0000ffff,
			OemScanCode		= 0x00ff0000,
			Numpad			= 0x01000000,
			Reserved		= 0x1f000000,
			AltPressed		= 0x20000000,
			PreviousPressed	= 0x40000000,
			Pressed			= 0x80000000
		};

		private System.Windows.Forms.Keys virtKey;
		private KeyFlags keyFlags;

		///<summary>
		/// The virtual-key code of the key.
		///</summary>
		public System.Windows.Forms.Keys VirtKey
		{
			get
			{
				return this.virtKey;
			}
		}

		///<summary>
		/// The repeat count for this message.
		///</summary>
		public int RepeatCount
		{
			get
			{
				return (int)( this.keyFlags & KeyFlags.RepeatCount );
			}
		}

		///<summary>
		/// The key is on the numeric keypad if <b>true</b>, otherwise it's not.
		///</summary>
		public bool Numpad
		{
			get
			{
				return ( this.keyFlags & KeyFlags.Numpad ) != 0;
			}
		}

		///<summary>
		/// Alt key is being pressed if <b>true</b>, otherwise not.
		///</summary>
		public bool AltPressed
		{
			get
			{
				return ( this.keyFlags & KeyFlags.AltPressed ) != 0;
			}
		}

		///<summary>
		/// The specified key was down if <b>true</b>, otherwise it was up.
		///</summary>
		public bool PreviousPressed
		{
			get
			{
				return ( this.keyFlags & KeyFlags.PreviousPressed ) != 0;
			}
		}

		///<summary>
		/// The specified key was being pressed if <b>true</b>, otherwise it's being released.
		///</summary>
		public bool Pressed
		{
			get
			{
				// The transition bit is set when the key is released.
				return ( this.keyFlags & KeyFlags.Pressed ) == 0;
			}
		}

		public KeyboardHookEventArgs( IntPtr wParam, IntPtr lParam )
		{
			// A key not listed in Keys is stored as 0.
			this.virtKey = Enum.IsDefined( typeof( System.Windows.Forms.Keys ), wParam.ToInt32() ) ? (System.Windows.Forms.Keys)wParam.ToInt32() : 0;
			// Goes through ToInt64 and uint so the high bits keep their value on 32-bit and 64-bit.
			this.keyFlags = (KeyFlags)(uint)lParam.ToInt64();
		}
	}
}
