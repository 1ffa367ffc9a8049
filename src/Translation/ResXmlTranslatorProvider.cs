using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace WELTETIX.Translation
{
	/// <summary>
	/// Reads the texts from translation files in .resx XML form, embedded in the program as
	/// "namespace.baseName.resx" (neutral) and "namespace.baseName.culture.resx".
	/// </summary>
	public class ResXmlTranslatorProvider
	{
		#region Fields

		private string m_ResourceNamespace;
		private string m_BaseName;

		/// <summary>
		/// The texts of each culture name read so far; null where the program has no file.
		/// </summary>
		private Dictionary<string, Dictionary<string, string>> m_Texts = new Dictionary<string, Dictionary<string, string>>();

		#endregion

		#region Constructor

		public ResXmlTranslatorProvider(string resourceNamespace, string baseName)
		{
			this.m_ResourceNamespace = resourceNamespace;
			this.m_BaseName = baseName;
		}

		#endregion

		#region Public methods

		/// <summary>
		/// The text of the key in the file of that culture name ("" for the neutral one), or null.
		/// </summary>
		public string GetText(string cultureName, string key)
		{
			Dictionary<string, string> texts;
			if (!this.m_Texts.TryGetValue(cultureName, out texts))
			{
				texts = Load(cultureName);
				this.m_Texts[cultureName] = texts;
			}
			string text = null;
			if (texts != null)
			{
				texts.TryGetValue(key, out text);
			}
			return text;
		}

		#endregion

		#region Private methods

		private Dictionary<string, string> Load(string cultureName)
		{
			string name = this.m_ResourceNamespace + "." + this.m_BaseName + "." + (cultureName.Length > 0 ? cultureName + "." : "") + "resx";
			using (Stream stream = GetType().Assembly.GetManifestResourceStream(name))
			{
				if (stream == null)
				{
					return null;
				}
				XmlDocument document = new XmlDocument();
				document.Load(stream);
				Dictionary<string, string> texts = new Dictionary<string, string>();
				foreach (XmlElement data in document.SelectNodes("/root/data[@name]"))
				{
					XmlNode value = data.SelectSingleNode("value");
					texts[data.GetAttribute("name")] = value != null ? value.InnerText : "";
				}
				return texts;
			}
		}

		#endregion
	}
}
