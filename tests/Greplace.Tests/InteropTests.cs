using System;
using System.Drawing;
using System.Runtime.InteropServices;
using Win32.User;
using Xunit;

namespace Greplace.Tests
{
	/// <summary>The window program's Win32 declarations, read as the native side writes them.</summary>
	public class InteropTests
	{
		[Fact]
		public void KeyboardHookFlagsTellPressFromRelease()
		{
			// A key-down's lParam has bit 31 clear; a release sets bits 31 and 30, which a 64-bit lParam holds above the int range.
			Assert.True(new KeyboardHookEventArgs(new IntPtr(0x41), new IntPtr(0x001E0001)).Pressed);
			var release = new KeyboardHookEventArgs(new IntPtr(0x41), new IntPtr(unchecked((long)0xC01E0001u)));
			Assert.False(release.Pressed);
			Assert.True(release.PreviousPressed);
			Assert.Equal(1, release.RepeatCount);
		}

		[Fact]
		public void CustomDrawColorsAreNativeColorValues()
		{
			var info = new ListViewCustomDrawInfo { ForeColor = Color.Red, BackColor = Color.FromArgb(0x12, 0x34, 0x56) };
			IntPtr native = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(ListViewCustomDrawInfo)));
			try
			{
				Marshal.StructureToPtr(info, native, false);
				// COLORREF is 0x00bbggrr.
				Assert.Equal(0x0000FF, Marshal.ReadInt32(native, (int)Marshal.OffsetOf(typeof(ListViewCustomDrawInfo), "foreColor")));
				Assert.Equal(0x563412, Marshal.ReadInt32(native, (int)Marshal.OffsetOf(typeof(ListViewCustomDrawInfo), "backColor")));
				var read = (ListViewCustomDrawInfo)Marshal.PtrToStructure(native, typeof(ListViewCustomDrawInfo));
				Assert.Equal(Color.Red.ToArgb(), read.ForeColor.ToArgb());
			}
			finally
			{
				Marshal.FreeHGlobal(native);
			}
		}
	}
}
