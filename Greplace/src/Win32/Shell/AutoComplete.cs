using System;
namespace Win32.Shell
{
	/// <summary>
	///  The options follow the same rules and provide the same results as those 
	///  defined on the Autocomplete.htm page of the dev center, but there are 
	///  no equivalents to the following: 
	///
	///  AUTOCPL_ON (AUTO_SUGGEST and UallAutoComplete)
	///  AUTOCPL_FORCE_ON (UseTab, AutoSuggestForceOn, and AutoAppendForceOn)
	///  AUTOCPL_FORCE_OFF (AutoSuggestForceOff and AutoAppendForceOff)
	///
	///  These AUTO_COMPLETE combined values are not defined:   
    ///
    ///  AUO_AUTOCOMPLETE = AUTO_SUGGEST and AUTO_APPEND 
	///  AUO_FORCE_ON = UseTab, AutoSuggestForceOn, and AutoAppendForceOn
	///  AUO_FORCE_OFF = AutoSuggestForceOff and AutoAppendForceOff
	/// </summary>
	public enum AutoCompleteFlags: uint
	{
		/// <summary>
		///   Default. 
		///	Same as AutoSuggest and AutoAppend.
		/// </summary>
		Default  = 0x00000000,

		/// <summary>
		///   Include the file system.
		/// </summary>
		FileSystem = 0x00000001,

		/// <summary>
		///   Same as AUO_SUGGEST and AUO_APPEND
		/// </summary>
		UrlHistory = 0x00000002,

		/// <summary>
		///   Include the MRU.
		/// </summary>
		UrlMru = 0x00000004,

		/// <summary>
		///   Enable tab completion.
		/// </summary>
		UseTab	= 0x00000008,

		/// <summary>
		///  File system only.
		///	Deprecated in Version 4.72 of shlwapi.dll. Use AUTOCOMPLETE_FLAG_NONE.
		/// </summary>
		FileSystemOnly = 0x00000010,

		/// <summary>
		///  Same as AUO_URLHISTORY and AUO_URLMRU.
		/// </summary>
		UrlAll = 0x00000006,

		/// <summary>
		///  File system directories only.
		///	Version 5.0 (Windows NT and Windows 2000 only)
		/// </summary>
		FileSystemDirectory = 0x00000020,

		/// <summary>
		///  Forces the list to appear. 
		///	Version 5.0 (Windows NT and Windows 2000 only)
		/// </summary>
		AutoSuggestForceOn = 0x10000000,

		/// <summary>
		///  Like AUTOCOMPLETE_AUTOSUGGEST_FORCE_ON, except the inline portion is not selected.
		///	Version 5.0 (Windows NT and Windows 2000 only)
		/// </summary>
		AutoSuggestForceOff = 0x20000000,

		/// <summary>
		///  Force inline auto append. 
		/// </summary>
		AutoAppendForceOn = 0x40000000,

		/// <summary>
		///  Like AUTOCOMPLETE_AUTOAPPEND_FORCE_ON, except the inline portion is not selected.
		/// </summary>
		AutoAppendForceOff = 0x80000000
	};

	/// <summary>
	/// AutoComplete functions are provided to implement AutoComplete on an edit control. 
	/// This allows a user to see a list of possible strings to use in the control as text is typed. 
	/// Internally, it is used in combo boxes and address bars to aid users. 
	/// </summary>
	public sealed class AutoComplete
	{
		/// <summary>
		/// Turns on auto-completion for the edit box with the given window handle; the return value
		/// is an HRESULT held in an IntPtr.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("shlwapi.dll")]
		public static extern IntPtr SHAutoComplete(IntPtr hwndEdit, AutoCompleteFlags dwFlags);
	}
}
