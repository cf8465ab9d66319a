/*
 * Holds the shared enums, a resource-string loader, a static file-system helper, the Windows shell
 * interop declarations, and the replacers that turn a replacement pattern into output text. The
 * file-system helper picks the directory or file API by what a path is, and it runs move, copy and
 * delete through the shell. ComplexEvaluatorReplacer.Parse reads a pattern once into a tree of
 * replacers: literal runs become PlainReplacer, '$<name>' and '$c' become AtomicEvaluatorReplacer,
 * and '${id:...}' becomes a nested ComplexEvaluatorReplacer. At replace time each node is asked in
 * turn for its text for the current match, and a complex node hands its children's joined output
 * to its own evaluator. Evaluators for '$c' and '${id}' are looked up through Plugins while the
 * pattern is being parsed.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Xsl;
using System.Resources;

using Path = System.IO.Path;
using Marshal = System.Runtime.InteropServices.Marshal;
using CybeRix.Greplace.GreppedDatas;
using CybeRix.Greplace.Evaluators;
using CybeRix.Greplace.Replacers;

namespace CybeRix.Greplace
{
  #region Enums

  /// <summary>
  /// A flags enum, so Both is the two bits together and a target can be tested bit by bit.
  /// </summary>
  [Flags]
  public enum GrepTargets { Name = 1, Contents = 2, Both = Name | Contents }

  public enum MixedState { None, Mixed, All }

  public enum OverwriteBehavior { Confirm, No, Yes }

  public enum OverwriteType { Hidden, Readonly, Updated }

  public enum RegexMode { PlainText, UseEscape, UseRegex }

  public enum ReplaceBehavior { Confirm, No, Yes, AddNumber }

  public enum ReplaceType { Directory, File }

  #endregion

  #region Fragments to be distributed

  internal class TextResource
  {

    /// <summary>
    /// Strings come from the resource set with the base name given below, in this assembly; the
    /// manager is built once in the static constructor and shared by every Load.
    /// </summary>
    private static ResourceManager resource;

    #region Static

    static TextResource()
    {
      resource = new ResourceManager(
        "CybeRix.Greplace.TextResource",
        typeof (TextResource).Assembly);
    }

    #endregion

    #region Methods

    /// <summary>
    /// Returns the string for the current UI culture, or null when no entry has that name.
    /// </summary>
    public static string Load(string name)
    {
      return resource.GetString(name);
    }

    #endregion

  }

  #endregion

}

namespace System.IO
{

  /// <summary>
  /// A static facade over Directory and File. Each member that handles both kinds checks
  /// IsDirectory first and otherwise uses the File API, so a path that does not exist at all is
  /// treated as a file.
  /// </summary>
  public sealed class FileSystem
  {

    private FileSystem()
    {
    }

    #region Attributes

    public static System.IO.DirectoryInfo CreateDirectory(string path)
    {
      return Directory.CreateDirectory(path);
    }

    public static System.IO.DirectoryInfo GetParent(string path)
    {
      return Directory.GetParent(path);
    }

    public static bool Exists(string path)
    {
      return Directory.Exists(path) || File.Exists(path);
    }

    public static bool IsDirectory(string path)
    {
      return Directory.Exists(path);
    }

    public static bool IsFile(string path)
    {
      return File.Exists(path);
    }

    public static string GetCurrentDirectory()
    {
      return Directory.GetCurrentDirectory();
    }

    public static void SetCurrentDirectory(string path)
    {
      Directory.SetCurrentDirectory(path);
    }

    public static string GetDirectoryRoot(string path)
    {
      return Directory.GetDirectoryRoot(path);
    }

    public static DateTime GetCreationTime(string path)
    {
      return IsDirectory(path) ? Directory.GetCreationTime(path) : File.GetCreationTime(path);
    }

    public static DateTime GetLastAccessTime(string path)
    {
      return IsDirectory(path) ? Directory.GetLastAccessTime(path) : File.GetLastAccessTime(path);
    }

    public static DateTime GetLastWriteTime(string path)
    {
      return IsDirectory(path) ? Directory.GetLastWriteTime(path) : File.GetLastWriteTime(path);
    }

    public static void SetCreationTime(string path, DateTime value)
    {
      if (IsDirectory(path))
        Directory.SetCreationTime(path, value);
      else
        File.SetCreationTime(path, value);
    }

    public static void SetLastAccessTime(string path, DateTime value)
    {
      if (IsDirectory(path))
        Directory.SetLastAccessTime(path, value);
      else
        File.SetLastAccessTime(path, value);
    }

    public static void SetLastWriteTime(string path, DateTime value)
    {
      if (IsDirectory(path))
        Directory.SetLastWriteTime(path, value);
      else
        File.SetLastWriteTime(path, value);
    }

    public static string[] GetLogicalDrives()
    {
      return Directory.GetLogicalDrives();
    }

    public static System.IO.FileAttributes GetAttributes(string path)
    {
      return IsDirectory(path) ? new DirectoryInfo(path).Attributes : File.GetAttributes(path);
    }

    public static void SetAttributes(string path, System.IO.FileAttributes value)
    {
      if (IsDirectory(path))
        new DirectoryInfo(path).Attributes = value;
      else
        File.SetAttributes(path, value);
    }

    #endregion

    #region Methods

    /// <summary>
    /// SHFileOperation takes double-null-terminated lists; marshalling adds one terminator and the
    /// appended '\0' supplies the second. As in Copy and Delete, a non-zero return code throws.
    /// </summary>
    public static void Move(string before, string after)
    {
      Win32.Shell.FileOperationInfo info = new Win32.Shell.FileOperationInfo();
      info.From = before + '\0';
      info.To = after + '\0';
      info.Type = Win32.Shell.FileOperationType.Move;
      info.Flags = Win32.Shell.FileOperationFlags.Silent | Win32.Shell.FileOperationFlags.NoConfirmation;

      int result = Win32.Shell.Methods.SHFileOperation(ref info);

      if (result != 0)
        throw new Exception("Move error");
    }

    /// <summary>
    /// Has the same shape as Move: silent, with no confirmation, the path ends with an extra '\0',
    /// and any non-zero SHFileOperation result is thrown as a plain Exception.
    /// </summary>
    public static void Copy(string before, string after)
    {
      Win32.Shell.FileOperationInfo info = new Win32.Shell.FileOperationInfo();
      info.From = before + '\0';
      info.To = after + '\0';
      info.Type = Win32.Shell.FileOperationType.Copy;
      info.Flags = Win32.Shell.FileOperationFlags.Silent | Win32.Shell.FileOperationFlags.NoConfirmation;

      int result = Win32.Shell.Methods.SHFileOperation(ref info);

      if (result != 0)
        throw new Exception("Copy error");
    }

    /// <summary>
    /// Only From is set; To stays null for a delete.
    /// </summary>
    public static void Delete(string before)
    {
      Win32.Shell.FileOperationInfo info = new Win32.Shell.FileOperationInfo();
      info.From = before + '\0';
      info.Type = Win32.Shell.FileOperationType.Delete;
      info.Flags = Win32.Shell.FileOperationFlags.Silent | Win32.Shell.FileOperationFlags.NoConfirmation;

      int result = Win32.Shell.Methods.SHFileOperation(ref info);

      if (result != 0)
        throw new Exception("Delete error");
    }

    #endregion

  }

}

namespace Win32.Shell
{

  #region Fragments to be distributed

  #region Enums

  /// <summary>
  /// Bit values passed to SHGetFileInfo. LargeIcon is zero, so it is what you get when no icon size
  /// bit is set, and it cannot be tested with a bitwise AND.
  /// </summary>
  [Flags]
  public enum FileInfoFlags
  {
    LargeIcon = 0x000000000,    // get large icon
    SmallIcon = 0x000000001,    // get small icon
    OpenIcon = 0x000000002,     // get open icon
    ShellIconSize = 0x000000004,    // get shell size icon
    PIDL = 0x000000008,     // pszPath is a pidl
    UseFileAttributes = 0x000000010,    // use passed dwFileAttribute
    AddOverlays = 0x000000020,      // apply the appropriate overlays
    OverlayIndex = 0x000000040,     // get the index of the overlay
    Icon = 0x000000100,     // get icon
    DisplayName = 0x000000200,      // get display name
    TypeName = 0x000000400,     // get type name
    Attributes = 0x000000800,     // get attributes
    IconLocation = 0x000001000,     // get icon location
    ExeType = 0x000002000,      // return exe type
    SysIconIndex = 0x000004000,     // get system icon index
    LinkOverlay = 0x000008000,      // put a link overlay on icon
    Selected = 0x000010000,     // show icon in selected state
    AttrSpecified = 0x000020000     // get only specified attributes
  }

  [Flags]
  public enum FileOperationFlags
  {
    MultiDestFiles = 0x0001,
    ConfirmMouse = 0x0002,
    Silent = 0x0004,
    RenameOnCollision = 0x0008,
    NoConfirmation = 0x0010,
    WantMappingHandle = 0x0020,
    AllowUndo = 0x0040,
    FilesOnly = 0x0080,
    SimpleProgress = 0x0100,
    NoConfirmMakeDirectory = 0x0200,
    NoErrorUI = 0x0400,
    NoCopySecurityAttributes = 0x0800,
    NoRecursion = 0x1000,
    NoConnectedElements = 0x2000,
    WantNukeWarning = 0x4000,
    NoRecurseReparse = 0x8000
  }

  public enum FileOperationType
  {
    Move = 0x0001,
    Copy = 0x0002,
    Delete = 0x0003,
    Rename = 0x0004,
  }

  #endregion

  #region Structs

  /// <summary>
  /// The managed mirror of the record that SHGetFileInfo fills. The fields and the two fixed inline
  /// character buffers must keep this order and size, because the native side writes into the
  /// structure by its layout.
  /// </summary>
  public struct FileInfo
  {
    public IntPtr IconHandle;
    public int IconIndex;
    public uint Attributes;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
    public string DisplayName;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
    public string TypeName;
  }

  /// <summary>
  /// Passed by ref to SHFileOperation, so the field order must stay as the native structure
  /// expects. From and To are path lists, which the FileSystem callers end with an extra '\0'.
  /// </summary>
  public struct FileOperationInfo
  {
    public IntPtr Owner;
    public FileOperationType Type;
    public string From;
    public string To;
    public FileOperationFlags Flags;
    public bool AnyOperationsAborted;
    public IntPtr NameMappings;
    public string ProgressTitle;
  }

  #endregion

  #region METHODS

  public sealed class Methods
  {

    /// <summary>
    /// Two overloads of one entry point. The first passes an item ID list pointer, for use with the
    /// PIDL flag; the second passes a path string.
    /// </summary>
    [DllImport("Shell32.dll", EntryPoint = "SHGetFileInfo")]
    public static extern int SHGetFileInfo(
      IntPtr pidl,
      int fileAttributes,
      out FileInfo info,
      int fileInfoSize,
      FileInfoFlags flags);

    [DllImport("Shell32.dll", EntryPoint = "SHGetFileInfo")]
    public static extern int SHGetFileInfo(
      string path,
      int fileAttributes,
      out FileInfo info,
      int fileInfoSize,
      FileInfoFlags flags);

    /// <summary>
    /// Returns zero on success; FileSystem turns any other value into an exception.
    /// </summary>
    [DllImport("Shell32.dll", EntryPoint = "SHFileOperation")]
    public static extern int SHFileOperation(ref FileOperationInfo fileOp);

    private Methods()
    {
    }

  }

  #endregion

  #endregion

}

namespace CybeRix.Greplace.Replacers
{

  #region Interfaces

  /// <summary>
  /// A replacer produces the text for one regex match. Implementations may read the grepped text
  /// and the Match, or ignore both.
  /// </summary>
  public interface IReplacer
  {

    #region Methods

    string Replace(IGreppedText text, Match match);

    #endregion

  }

  #endregion

  #region Exceptions

  /// <summary>ReplacerException.</summary>
  public class ReplacerException : Exception
  {

    #region Constructor

    public ReplacerException(string message) : base(message)
    {
    }

    #endregion

  }

  #endregion

  /// <summary>
  /// The leaf for literal runs of a pattern. Replace ignores the text and the match and returns the
  /// stored string, which the constructor keeps non-null.
  /// </summary>
  public class PlainReplacer : IReplacer
  {

    #region Attributes

    private string text;

    public string Text
    {
      get { return this.text; }
    }

    #endregion

    #region Constructor

    public PlainReplacer(string text)
    {
      if (text == null) throw new ArgumentNullException("text");

      this.text = text;
    }

    #endregion

    #region Methods

    public string Replace(IGreppedText text, Match match)
    {
      return this.Text;
    }

    #endregion

  }

  #region ----

  /// <summary>
  /// The base for replacers that delegate to an IEvaluator; the evaluator is fixed at construction
  /// and is never null.
  /// </summary>
  public abstract class EvaluatorReplacer : IReplacer
  {

    #region Attributes

    private IEvaluator evaluator;

    public IEvaluator Evaluator
    {
      get { return this.evaluator; }
    }

    #endregion

    #region Constructor

    public EvaluatorReplacer(IEvaluator evaluator)
    {
      if (evaluator == null) throw new ArgumentNullException("evaluator");

      this.evaluator = evaluator;
    }

    #endregion

    #region Methods

    public abstract string Replace(IGreppedText text, Match match);

    #endregion

  }

  /// <summary>
  /// Used for '$&lt;name&gt;' and single-character '$c' tokens. The evaluator gets the match with
  /// an empty string as its third argument, because these tokens have no inner pattern.
  /// </summary>
  public class AtomicEvaluatorReplacer : EvaluatorReplacer
  {

    #region Constructor

    public AtomicEvaluatorReplacer(IEvaluator evaluator) : base(evaluator)
    {
    }

    #endregion

    #region Methods

    public override string Replace(IGreppedText text, Match match)
    {
      if (text == null) throw new ArgumentNullException("text");
      if (match == null) throw new ArgumentNullException("match");
      if (!match.Success) throw new ArgumentException("match.Success must be true.");

      return this.Evaluator.Evaluate(text, match, String.Empty);
    }

    #endregion

  }

  /// <summary>
  /// The node for '${id:...}'. Parse fills Children with the replacers for the text up to the
  /// matching '}', and Replace joins their outputs and passes the result to this node's evaluator.
  /// For example, with '${u:a$1}' the 'u' evaluator receives 'a' followed by what the evaluator
  /// registered for '1' returns.
  /// </summary>
  public class ComplexEvaluatorReplacer : EvaluatorReplacer
  {

    #region Attributes

    /// <summary>
    /// Starts empty, so Replace on an unparsed node passes an empty string to the evaluator; each
    /// Parse call replaces the whole array.
    /// </summary>
    private IReplacer[] children = new IReplacer[0];
    private IReplacer[] Children { get { return children; } }

    #endregion

    #region Constructor

    public ComplexEvaluatorReplacer(IEvaluator evaluator) : base(evaluator)
    {
    }

    #endregion

    #region Methods

    public override string Replace(IGreppedText text, Match match)
    {
      if (text == null) throw new ArgumentNullException("text");
      if (match == null) throw new ArgumentNullException("match");
      if (!match.Success) throw new ArgumentException("match.Success must be true.");

      string replaced = String.Empty;
      foreach (IReplacer child in this.Children)
        replaced += child.Replace(text, match);

      return this.Evaluator.Evaluate(text, match, replaced);
    }

    /// <summary>
    /// Scans left to right, cutting literal runs at '$', '\' and an unmatched '}'. It returns where
    /// it stopped: text.Length at the end, or the index of the first '}' it did not consume, which
    /// a nested call uses to find its closing brace. For example, 'a$&lt;x&gt;b' yields Plain 'a',
    /// a named-group replacer for 'x' and Plain 'b', and returns 6.
    /// </summary>
    public int Parse(string text)
    {
      if (text == null) throw new ArgumentNullException("text");

      ArrayList result = new ArrayList();

      // index marks the start of the pending literal run and front is the scan position; after
      // each token, index is set one past the token's last character.
      int index = 0;
      int front = 0;
      for (; front < text.Length; ++front)
      {
        if (text[front] == '$')
        {
          if (front != index)
            result.Add(new PlainReplacer(text.Substring(index, front - index)));
          ++front;

          // A '$' at the very end of the text stands for itself, as "$$" does.
          if (front == text.Length || text[front] == '$')
          {
            result.Add(new PlainReplacer("$"));
          }
          else if (text[front] == '<')
          {
            // Skips the '<'; the group name runs to the next '>' and may be empty. Errors report
            // front - 1, which is the position of '<'.
            ++front;
            int close = text.IndexOf('>', front);
            if (close < 0)
              throw new ReplacerException(
                string.Format(TextResource.Load("correspondedCharNotFound"),
                              front - 1, '<', '>'));
            string name = text.Substring(front, close - front);

            result.Add(new AtomicEvaluatorReplacer(new NamedGroupEvaluator(name)));

            front = close;
          }
          else if (text[front] == '{')
          {
            // The id ends at the first ':' or '}'. Example: parsing '${u:ab}c', the id is 'u' and
            // the ':' at 3 is skipped. The nested Parse of 'ab}c' stops at its '}' and returns 2,
            // so close becomes 6, the '}' in this text.
            ++front;
            int close = text.IndexOfAny(new char[] { ':', '}' }, front);
            if (close < 0)
              throw new ReplacerException(
                string.Format(TextResource.Load("correspondedCharNotFound"),
                              front - 1, '{', ":}"));

            string complexId = text.Substring(front, close - front);
            IEvaluator complexEvaluator = CybeRix.Greplace.Plugins.CreateEvaluator(complexId);
            if (complexEvaluator == null)
              throw new ReplacerException(
                string.Format(TextResource.Load("evaluatorNotFound"),
                              front - 1, complexId));
            ComplexEvaluatorReplacer complexReplacer = new ComplexEvaluatorReplacer(complexEvaluator);

            if (text[close] == ':') ++close;

            // The child parses only the tail, so its return value is an offset that is added to
            // close. If the child reached the end without a '}', close equals text.Length and the
            // error below is raised.
            close += complexReplacer.Parse(text.Substring(close));

            if (close >= text.Length)
              throw new ReplacerException(
                string.Format(TextResource.Load("correspondedCharNotFound"),
                              front - 1, '{', '}'));
            // front now sits on the '}', so setting index below skips past it.
            front = close;

            result.Add(complexReplacer);
          }
          else
          {
            // Any other character after '$' is a one-character evaluator id; for example, '$1'
            // looks up the evaluator registered for '1'.
            char id = text[front];
            IEvaluator atomicEvaluator = CybeRix.Greplace.Plugins.CreateEvaluator(id);
            if (atomicEvaluator == null)
              throw new ReplacerException(
                string.Format(TextResource.Load("evaluatorNotFound"),
                              front - 1, id));

            result.Add(new AtomicEvaluatorReplacer(atomicEvaluator));
          }
          index = front + 1;
        }
        else if (text[front] == '\\')
        {
          if (front != index)
            result.Add(new PlainReplacer(text.Substring(index, front - index)));
          // The escape is the '\' plus the single next character, run through Regex.Unescape, so
          // '\n' becomes a newline and '\t' a tab.
          ++front;

          // A '\' at the very end of the text stands for itself.
          result.Add(new PlainReplacer(front == text.Length ? "\\" : Regex.Unescape("\\" + new string(text[front], 1))));

          index = front + 1;
        }
        else if (text[front] == '}')
        {
          // An unescaped '}' ends this level and is left for the caller, which is the enclosing
          // '${...}' parse when this call is nested.
          break;
        }
      }

      // Flushes the trailing literal run, such as the 'b' in 'a$<x>b'.
      if (front != index)
        result.Add(new PlainReplacer(text.Substring(index, front - index)));

      this.children = (IReplacer[])result.ToArray(typeof(IReplacer));

      return front;
    }

    #endregion

  }

  #endregion

}

namespace CybeRix.Greplace.GreppedDatas
{

  public delegate void ScanGreppedData(GreppedData data);

}
