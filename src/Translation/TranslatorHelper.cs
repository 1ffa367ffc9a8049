using System.Globalization;

namespace WELTETIX.Translation
{
	public static class TranslatorHelper
	{
		/// <summary>
		/// Whether the name is that of a culture that .NET knows.
		/// </summary>
		public static bool IsValidLanguage(string name)
		{
			try
			{
				return new CultureInfo(name).Name.Length > 0;
			}
			catch (CultureNotFoundException)
			{
				return false;
			}
		}
	}
}
