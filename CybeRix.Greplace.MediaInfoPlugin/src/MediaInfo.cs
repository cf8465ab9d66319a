/*
 * Exposes the native mp3infp library as static calls through P/Invoke with ANSI strings. Load
 * reads a file into the library. GetMediaType, GetMediaInfo and GetTagTypes take no file argument,
 * so they report on whatever file the library last loaded and need a successful Load before them.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CybeRix.Greplace.MediaInfoPlugin
{
	public enum MediaType {
		Unknown,
		Mp3,
		Wav,
		Avi,
		Vqf,
		WindowsMedia,
		OGG,
		APE,
	}
	public enum MediaPropertyPage {
		ID3v1,
		ID3v2,
		RiffSIF,
	}
	/// <summary>
	/// Bit values combine, so a native result of 3 reads as ID3v1 | ID3v2.
	/// </summary>
	[Flags()]
	public enum TagTypes {
		ID3v1 = 1,
		ID3v2 = 2,
		RiffSIF = 4
	}
	public class MediaInfo
	{
		[DllImport("mp3infp", CharSet=CharSet.Ansi)]
		private static extern int mp3infp_GetVer();
		[DllImport("mp3infp", CharSet=CharSet.Ansi)]
		private static extern int mp3infp_ViewProp(IntPtr hWnd, string szFileName, int dwPage);
		[DllImport("mp3infp", CharSet=CharSet.Ansi)]
		private static extern int mp3infp_Load(IntPtr hWnd, string szFileName);
		[DllImport("mp3infp", CharSet=CharSet.Ansi)]
		private static extern int mp3infp_GetType();
		[DllImport("mp3infp", CharSet=CharSet.Ansi)]
		private static extern int mp3infp_GetValue(string name, out IntPtr buffer);
		[DllImport("mp3infp", CharSet=CharSet.Ansi)]
		private static extern int mp3infp_mp3_GetTagType();

		public static int Version {
			get {
				return MediaInfo.mp3infp_GetVer();
			}
		}
		
		public static bool ShowPropertyPage(string fileName, MediaPropertyPage page, Form parentForm) {
			return MediaInfo.mp3infp_ViewProp(parentForm == null? IntPtr.Zero: parentForm.Handle, fileName, (int)page) != 0;
		}
		/// <summary>
		/// Only -1 counts as failure, so 0 is success. A null form passes a zero window handle.
		/// </summary>
		public static bool Load(string fileName, Form parentForm) {
			return MediaInfo.mp3infp_Load(parentForm == null? IntPtr.Zero: parentForm.Handle, fileName) != -1;
		}
		public static MediaType GetMediaType() {
			return (MediaType)MediaInfo.mp3infp_GetType();
		}
		/// <summary>
		/// The native return code is ignored, and a zero pointer gives null.
		/// </summary>
		public static string GetMediaInfo(string name) {
			IntPtr buffer;
			MediaInfo.mp3infp_GetValue(name, out buffer);
			return Marshal.PtrToStringAnsi(buffer);
		}
		public static TagTypes GetTagTypes() {
			return (TagTypes)MediaInfo.mp3infp_mp3_GetTagType();
		}
	}
}
