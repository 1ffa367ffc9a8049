using System.Collections.Generic;
using System.Globalization;

namespace WELTETIX.Translation
{
	/// <summary>
	/// Looks up the texts of the program in its translation providers.
	/// </summary>
	public class Translator
	{
		#region Fields

		private static Translator s_Global = new Translator();

		private List<ResXmlTranslatorProvider> m_Providers = new List<ResXmlTranslatorProvider>();

		private CultureInfo m_CurrentCulture;

		#endregion

		#region Properties

		public static Translator Global
		{
			get { return s_Global; }
		}

		/// <summary>
		/// The culture of the texts; the UI culture until it is set.
		/// </summary>
		public CultureInfo CurrentCulture
		{
			get { return this.m_CurrentCulture ?? CultureInfo.CurrentUICulture; }
			set { this.m_CurrentCulture = value; }
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Adds a provider, ahead of those added before when first is true.
		/// </summary>
		public void Add(ResXmlTranslatorProvider provider, bool first)
		{
			this.m_Providers.Insert(first ? 0 : this.m_Providers.Count, provider);
		}

		/// <summary>
		/// The text of the key in the current culture, else in its parents, else in the neutral
		/// texts; the key itself when none has it.
		/// </summary>
		public string Localize(string key)
		{
			for (CultureInfo culture = this.CurrentCulture; ; culture = culture.Parent)
			{
				foreach (ResXmlTranslatorProvider provider in this.m_Providers)
				{
					string text = provider.GetText(culture.Name, key);
					if (text != null)
					{
						return text;
					}
				}
				if (culture.Name.Length == 0)
				{
					return key;
				}
			}
		}

		#endregion
	}
}
