/*
 * Turns the current grep result into text by means of a format file. The constructor finds and
 * reads the .grf XML file and takes its display name, extension, filter and embedded XSLT,
 * preferring a child element for the current culture, then one for the language, then the root.
 * FormatTo builds a fresh XML document from the search options in the application settings and the
 * tree of grepped directories, files and matches, then runs the stylesheet over it into a stream
 * or a writer. Format does the same run and captures it in a string. The format file is read once,
 * while each FormatTo call rebuilds the result document from the current state.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Xsl;
using System.Windows.Forms;
using System.Globalization;

using CybeRix.Greplace;
using CybeRix.Greplace.GreppedDatas;

namespace CybeRix.Greplace
{

  public class GrepResultFormatter
  {

    /// <summary>
    /// Result documents use ResultNamespace. Format files use FormatNamespace under the prefix grf
    /// and XslNamespace under the prefix xsl.
    /// </summary>
    private static readonly string ResultNamespace = "http://www.cyberix.com/products/tools/Greplace/GrepResult";
    private static readonly string FormatNamespace = "http://www.cyberix.com/products/tools/Greplace/GrepResultFormat";
    private static readonly string XslNamespace = "http://www.w3.org/1999/XSL/Transform";

    private string path;
    private string name;
    private string extension;
    private string filter;
    private XslTransform xsl;

    public string Path { get { return this.path; } }
    public string Name { get { return this.name; } }
    public string Extension { get { return this.extension; } }
    public string Filter { get { return this.filter; } }
    public XslTransform Xsl { get { return this.xsl; } }

    public GrepResultFormatter(string path)
    {
      // A bare name that is not a file in the current directory is looked up in the
      // GrepResultFormats folder next to the executable. If the name has no extension and still
      // does not exist, '.grf' is added. Example: 'html' becomes
      // <startup>\GrepResultFormats\html.grf.
      if (System.IO.Path.GetDirectoryName(path) == String.Empty && !File.Exists(path))
        path = System.IO.Path.Combine(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "GrepResultFormats"), path);
      if (System.IO.Path.GetExtension(path) == String.Empty && !File.Exists(path))
        path = System.IO.Path.ChangeExtension(path, ".grf");
      this.path = path;

      XmlDocument document = new XmlDocument();
      // With no resolver, external DTDs and entities named in the file are not fetched.
      document.XmlResolver = null;
      XmlNamespaceManager nsMgr = new XmlNamespaceManager(new NameTable());
      nsMgr.AddNamespace("grf", FormatNamespace);
      nsMgr.AddNamespace("xsl", XslNamespace);

      document.Load(path);
      // The lookup order for each setting is: the child element named for the full culture (such
      // as 'en-US'), then the one for the two-letter language ('en'), then the root. Missing
      // children are null and are skipped below.
      XmlNode[] elements = new XmlNode[]
        {
          document.DocumentElement.SelectSingleNode("grf:" + CultureInfo.CurrentCulture.Name, nsMgr),
          document.DocumentElement.SelectSingleNode("grf:" + CultureInfo.CurrentCulture.TwoLetterISOLanguageName, nsMgr),
          document.DocumentElement,
        };

      // Only format files with version 3.5 are accepted; any other or missing version attribute
      // throws NotSupportedException.
      if (document.DocumentElement.GetAttribute("version") != "3.5")
        throw new System.NotSupportedException(TextResource.Load("notSupportedFormatVersion"));

      XmlNode styleSheet = null;
      foreach (XmlElement element in elements)
        if (element != null)
        {
          // Each value is taken from the first element in order that has the attribute; an empty
          // value does not stop a later element from supplying one.
          if (this.name == null || this.name == String.Empty)
          {
            XmlNode nameAttribute = element.SelectSingleNode("@name");
            if (nameAttribute != null)
              this.name = nameAttribute.InnerText;
          }
          if (this.extension == null || this.extension == String.Empty)
          {
            XmlNode extensionAttribute = element.SelectSingleNode("@extension");
            if (extensionAttribute != null)
              this.extension = extensionAttribute.InnerText;
          }
          if (this.filter == null || this.filter == String.Empty)
          {
            XmlNode filterAttribute = element.SelectSingleNode("@filter");
            if (filterAttribute != null)
              this.filter = filterAttribute.InnerText;
          }
          // The first xsl:stylesheet child found in that same order is used.
          if (styleSheet == null)
            styleSheet = element.SelectSingleNode("xsl:stylesheet", nsMgr);
        }

      // With no name attribute anywhere, the file name without its extension is used, such as
      // 'html' for html.grf.
      if (this.name == null || this.name == String.Empty)
        this.name = System.IO.Path.GetFileNameWithoutExtension(path);

      if (styleSheet == null)
        throw new Exception(string.Format(TextResource.Load("styleSheetNotFound"), path));

      // The stylesheet node is loaded straight from the format document, with no resolver and with
      // this assembly's evidence.
      this.xsl = new XslTransform();
      this.xsl.Load(new XmlNodeReader(styleSheet), null,
                    this.GetType().Assembly.Evidence);
    }

    public string Format()
    {
      using (StringWriter writer = new StringWriter())
      {
        this.FormatTo(writer);
        return writer.ToString();
      }
    }

    public void FormatTo(TextWriter w)
    {
      FormatTo((object)w);
    }

    public void FormatTo(Stream s)
    {
      FormatTo((object)s);
    }

    /// <summary>
    /// The shared body of both public FormatTo overloads. The target is passed as object and
    /// dispatched on its type at the end, so a target of any other type receives nothing.
    /// </summary>
    private void FormatTo(object o)
    {
      XmlDocument resultDocument = new XmlDocument();
      resultDocument.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><grep-result xmlns=\"" + ResultNamespace + "\" />");

      DateTime now = DateTime.Now;

      // Local time with its UTC offset, in the zzz form such as +09:00.
      resultDocument.DocumentElement.SetAttribute("date", now.ToString("yyyy-MM-ddTHH:mm:sszzz"));
      XmlElement result = resultDocument.CreateElement("options", ResultNamespace);
      resultDocument.DocumentElement.AppendChild(result);

      result.SetAttribute("root-directory", Application.GrepSettings.RootDirectory);
      result.SetAttribute("file-patterns", Application.GrepSettings.FilePatterns);
      result.SetAttribute("grep-text", Application.GrepSettings.GrepText);
      result.SetAttribute("replace-text", Application.GrepSettings.ReplaceText);
      result.SetAttribute("use-regex", Application.GrepSettings.UseRegex.ToString());
      result.SetAttribute("grep-target", Application.GrepSettings.GrepTarget.ToString());
      result.SetAttribute("default-encoding", Application.GrepSettings.DefaultEncoding);
      // Boolean options are lowercased to 'true' or 'false'; UseRegex and GrepTarget keep their
      // ToString text unchanged.
      result.SetAttribute("recursive", Application.GrepSettings.Recursive.ToString().ToLower());
      result.SetAttribute("auto-backup", Application.GrepSettings.AutoBackup.ToString().ToLower());
      result.SetAttribute("detect-encoding", Application.GrepSettings.AutoDetectEncoding.ToString().ToLower());

      // The grep tree is added directly under the root element, after options.
      this.AddGrepResultXml(resultDocument.DocumentElement, GreplaceOption.GrepRoot);

      XsltArgumentList args = new XsltArgumentList();
      // The stylesheet can read the culture name and the language as parameters named 'calture'
      // and 'language' in the empty namespace.
      args.AddParam("calture", String.Empty, CultureInfo.CurrentCulture.Name);
      args.AddParam("language", String.Empty, CultureInfo.CurrentCulture.TwoLetterISOLanguageName);

      if (o is Stream)
        this.xsl.Transform(resultDocument.CreateNavigator(), args, o as Stream, null);
      else if (o is TextWriter)
        this.xsl.Transform(resultDocument.CreateNavigator(), args, o as TextWriter, null);
    }

    /// <summary>
    /// A depth-first copy of the grep tree into XML; any item whose ShouldReplace is false is left
    /// out, together with everything under it. New elements take the parent's namespace, so the
    /// whole tree stays in ResultNamespace. Directories and files list their Names children before
    /// their Contents children.
    /// </summary>
    private void AddGrepResultXml(XmlNode parentNode, GreppedData data)
    {
      if (data is GreppedDirectory)
      {
        GreppedDirectory dir = data as GreppedDirectory;
        if (!dir.ShouldReplace)
          return;
        XmlElement result = parentNode.OwnerDocument.CreateElement("directory", parentNode.NamespaceURI);
        parentNode.AppendChild(result);
        result.SetAttribute("name", dir.Name);
        result.SetAttribute("before-replace", dir.BeforeReplace);
        result.SetAttribute("after-replace", dir.AfterReplace);

        foreach (GreppedData child in dir.Names)
          this.AddGrepResultXml(result, child);
        foreach (GreppedData child in dir.Contents)
          this.AddGrepResultXml(result, child);
      }
      else if (data is GreppedFile)
      {
        GreppedFile file = data as GreppedFile;
        if (!file.ShouldReplace)
          return;
        XmlElement result = parentNode.OwnerDocument.CreateElement("file", parentNode.NamespaceURI);
        parentNode.AppendChild(result);
        result.SetAttribute("name", file.Name);
        result.SetAttribute("before-replace", file.BeforeReplace);
        result.SetAttribute("after-replace", file.AfterReplace);
        // encoding is written only when the file has one, as its web name such as 'utf-8'.
        if (file.Encoding != null)
          result.SetAttribute("encoding", file.Encoding.WebName);
        foreach (GreppedData child in file.Names)
          this.AddGrepResultXml(result, child);
        foreach (GreppedData child in file.Contents)
          this.AddGrepResultXml(result, child);
      }
      else if (data is GreppedText)
      {
        GreppedText text = data as GreppedText;
        if (!text.ShouldReplace)
          return;
        // A negative Line marks a match in a name and is written as a name element. Otherwise the
        // element is contents and also gets line and column.
        XmlElement result = parentNode.OwnerDocument.CreateElement(text.Line < 0 ? "name" : "contents", parentNode.NamespaceURI);
        parentNode.AppendChild(result);
        result.SetAttribute("index", text.Index.ToString());
        result.SetAttribute("behind-text", text.BehindText);
        result.SetAttribute("before-replace", text.BeforeReplace);
        result.SetAttribute("after-replace", text.AfterReplace);
        result.SetAttribute("ahead-text", text.AheadText);
        if (text.Line >= 0)
        {
          result.SetAttribute("line", text.Line.ToString());
          result.SetAttribute("column", text.Column.ToString());
        }
      }
    }

  }

}
