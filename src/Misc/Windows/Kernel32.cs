/*
 * Declares two kernel32.dll imports, one for the user's geographic ID and one for locale
 * information, together with the constants passed to them.
 */
using System;
using System.Runtime.InteropServices;

namespace WELTETIX.Misc.Windows
{
	/// <summary>
	/// Calls into kernel32.dll.
	/// </summary>
	public static class Kernel32
	{
		#region Constants

		public enum SystemGeoCode
		{
			GEOCLASS_NATION = 16
		}

		public static class LCTYPE
		{
			public const uint LOCALE_ICOUNTRY = 0x5;
			/// <summary>
			/// OR this into lcType to have the value written to lcData as a number instead of text.
			/// </summary>
			public const uint LOCALE_RETURN_NUMBER = 0x20000000;
		}

		#endregion

		#region Functions

		[DllImport("kernel32.dll")]
		public static extern int GetUserGeoID(SystemGeoCode geoClass);

		[DllImport("kernel32.dll")]
		public static extern int GetLocaleInfo(int locale, uint lcType, IntPtr lcData, int cchData);

		#endregion
	}
}
