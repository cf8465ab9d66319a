/*
 * Saves an object as XML and loads it back, either under HKEY_CURRENT_USER or in a file in the
 * startup directory named ProductName.TypeName.config. UseRegistry is checked on every call, so
 * whether the software key exists at that moment decides which store is used. In the registry, the
 * XML tree is turned into keys: attributes become named values, element text becomes the default
 * value, and child elements become subkeys. The private Deserialize overload rebuilds an
 * XmlDocument from that key tree, and the result is passed through XmlSerializer.
 */
using Microsoft.Win32;
using System;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Xml.Serialization;
using System.Xml;

namespace CybeRix.Greplace {
	/// <summary>
	/// configファイルの変わりに、configデータをシリアライズする機能を持つクラス。
	/// </summary>
	public class ConfigSerializer {
		#region フィールド

		/// <summary>プロダクト名</summary>
		private string productName = System.Windows.Forms.Application.ProductName;
		/// <summary>会社名</summary>
		private string companyName = System.Windows.Forms.Application.CompanyName;

		#endregion

		#region プロパティ

		/// <summary>プロダクト名を設定/取得します。取得時は、常に有効なプロダクト名を返します。</summary>
		public string ProductName {
			get {
				return this.productName;
			}
			set {
				// Null or empty becomes "config", so the key path never ends in a bare separator
				// and the file name never starts with a dot.
				this.productName = (value == null || value == "") ? "config" : value;
			}
		}
		/// <summary>会社名を設定/取得します。</summary>
		public string CompanyName {
			get {
				return this.companyName;
			}
			set {
				// Null is stored as "" because KeyName tests for "" to leave out the company
				// level.
				this.companyName = value == null ? "" : value;
			}
		}
		/// <summary>true ならレジストリを、false ならconfigファイルを使用する。（Property）</summary>
		public bool UseRegistry {
			get {
				// Only the existence of the key matters; it is opened read-only and closed at
				// once.
				RegistryKey key = Registry.CurrentUser.OpenSubKey(this.KeyName);
				if (key != null) {
					key.Close();
					return true;
				}
				return false;
			}
		}
		/// <summary>レジストリ上のキー名。</summary>
		private string KeyName {
			get {
				// With an empty CompanyName the path is software\ followed by ProductName;
				// otherwise the company sits between them as an extra level.
				return this.CompanyName == "" ? "software\\" + ProductName : "software\\" + this.CompanyName + "\\" + this.ProductName;
			}
		}

		#endregion

		#region メソッド
		#region シリアライズ

		/// <summary>
		/// データをシリアライズする。
		/// レジストリ、configファイルは、それぞれ以下に従う。
		/// (1) レジストリ/configファイル選択……HKEY_CURRENT_USER/ソフトウェア/[CompanyName]/[ProductName]があればレジストリを使用。無ければconfigファイルを使用。
		/// (2) AssemblyInfo
		/// </summary>
		/// <param name="o">データ</param>
		public void Serialize(object o) {
			// The serializer is built from the runtime type, so o must not be null.
			XmlSerializer s = new XmlSerializer(o.GetType());
			if (this.UseRegistry) {
				MemoryStream stream = new MemoryStream();
				s.Serialize(stream, o);
				// Rewinds so that XmlDocument.Load reads the XML just written from its start.
				stream.Seek(0, SeekOrigin.Begin);

				XmlDocument doc = new XmlDocument();
				doc.Load(stream);
				try {
					// Removes the previous save first, so values or children that no longer exist
					// do not survive; errors such as a missing key are ignored.
					Registry.CurrentUser.DeleteSubKeyTree(
						this.KeyName + "\\" + doc.DocumentElement.Name
						);
				}
				catch {
				}
				// The subkey is named after the root element, which Deserialize later looks up by
				// type.Name.
				RegistryKey key = Registry.CurrentUser.CreateSubKey(
					this.KeyName + "\\" + doc.DocumentElement.Name
					);
				this.Serialize(key, doc.DocumentElement);
				key.Close();
			}
			else {
				// Like the registry's key, the file is named after the type, so the version record
				// and the data do not overwrite each other.
				using (
					FileStream stream = new FileStream(
						Path.Combine(
						System.Windows.Forms.Application.StartupPath,
						ProductName + "." + o.GetType().Name + ".config"),
					FileMode.Create)
					) {
					// FileMode.Create truncates any existing file, so the file holds only the
					// latest save.
					s.Serialize(stream, o);
				}
			}
		}

		/// <summary>
		/// Writes one element into key and recurses, so the registry tree mirrors the XML tree.
		/// </summary>
		private void Serialize(RegistryKey key, XmlElement xml) {
			foreach (XmlAttribute attribute in xml.Attributes) {
				key.SetValue(attribute.Name, attribute.Value);
			}
			int idx = 0;
			foreach (XmlNode node in xml.ChildNodes) {
				XmlText textNode = node as XmlText;
				if (textNode != null) {
					// A text child goes to the default value; if there are several text nodes, the
					// last one wins.
					key.SetValue("", textNode.InnerText);
				}
				else {
					// idx counts only non-text children, so the third element child named Item
					// becomes subkey "02.Item"; the prefix keeps siblings with the same name
					// apart.
					using (RegistryKey child = key.CreateSubKey(idx.ToString("00") + "." + node.Name)) {
						this.Serialize(child, node as XmlElement);
					}
					++idx;
				}
			}
		}
		#endregion

		#region デシリアライズ

		/// <summary>
		/// データをデシリアライズする。
		/// リソースは、レジストリから読み込まれる。見つからなければ、configファイルから読み込む。
		/// </summary>
		/// <param name="type">データの型</param>
		/// <returns>データ</returns>
		public object Deserialize(Type type) {
			XmlSerializer serializer = new XmlSerializer(type);
			XmlDocument file = new XmlDocument();
			if (this.UseRegistry) {
				// The empty root element named after the type also supplies the name of the subkey
				// to open.
				file.AppendChild(file.CreateElement(type.Name));
				RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyName + "\\" + file.DocumentElement.Name);
				if (key == null) {
					// Returns null when nothing is stored, whereas the file branch throws when the
					// file is missing, because FileMode.Open requires an existing file.
					return null;
				}
				this.Deserialize(key, file.DocumentElement);
				key.Close();

				// xmlをストリーム経由でデシリアライズする。
				string data = file.OuterXml;

				MemoryStream ms = new MemoryStream();
				byte[] bytes;
				// The declaration says UTF-16 to match the Encoding.Unicode bytes that follow.
				bytes = Encoding.Unicode.GetBytes(@"<?xml version=""1.0"" encoding=""UTF-16""?>");
				ms.Write(bytes, 0, bytes.Length);
				// CRLF is first collapsed to LF, then every LF is written as &#13;&#10;; character
				// references survive XML line-break normalization, so text values come back with
				// CRLF.
				bytes = Encoding.Unicode.GetBytes(data.Replace(Environment.NewLine, "\n").Replace("\n", "&#13;&#10;"));
				ms.Write(bytes, 0, bytes.Length);
				ms.Write(new byte[2], 0, 2);
				ms.Seek(0, SeekOrigin.Begin);

				return serializer.Deserialize(ms);
			}
			else {
				object o;
				using (
					FileStream stream = new FileStream(
						Path.Combine(
						System.Windows.Forms.Application.StartupPath,
						ProductName + "." + type.Name + ".config"),
					FileMode.Open,
					FileAccess.Read)
					) {
					o = serializer.Deserialize(stream);
				}
				return o;
			}
		}


		private void Deserialize(RegistryKey key, XmlElement xml) {
			// InnerText is set before any child elements are appended, because setting it later
			// would replace them.
			xml.InnerText = key.GetValue("") == null ? "" : key.GetValue("").ToString();
			foreach (string valuename in key.GetValueNames()) {
				if (valuename != "") {
					// Root attributes are copied by their full names, which declares prefixes such
					// as xmlns:xsi before descendants try to resolve them.
					if (xml == xml.OwnerDocument.DocumentElement) {
						xml.SetAttribute(valuename, key.GetValue(valuename).ToString());
					}
					else {
						// On inner elements, a name such as "xsi:type" is split, and its prefix is
						// resolved through the declarations on ancestor elements.
						string[] split = valuename.Split(':');
						if (split.Length == 2) {
							string prefix = split[0];
							string localName = split[1];
							xml.SetAttribute(localName, xml.GetNamespaceOfPrefix(prefix), key.GetValue(valuename).ToString());
						}
						else {
							xml.SetAttribute(valuename, key.GetValue(valuename).ToString());
						}
					}
				}
			}
			foreach (string subkeyname in key.GetSubKeyNames()) {
				// Strips the index prefix written by Serialize: "02.Item" becomes "Item", and a
				// name with no dot is used whole.
				XmlElement node = xml.OwnerDocument.CreateElement(subkeyname.IndexOf('.') >= 0 ? subkeyname.Substring(subkeyname.IndexOf('.') + 1) : subkeyname);
				// The element is attached before recursing, so GetNamespaceOfPrefix can see the
				// ancestors' prefix declarations.
				xml.AppendChild(node);
				using (RegistryKey child = key.OpenSubKey(subkeyname)) {
					this.Deserialize(child, node);
				}
			}
		}

		#endregion
		#endregion
	}
}
