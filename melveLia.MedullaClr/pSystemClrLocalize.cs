/*
 * The system's language and country as two-letter codes, from the current UI culture; the
 * Localize text tables of every part choose their language from them.
 */
namespace melveLia.pSystemClr
{
	using System;
	using System.Globalization;

	public static class Localize
	{
		public static string TwoLetterLanguageName
		{
			get { return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName; }
		}

		public static string TwoLetterCountryName
		{
			get
			{
				CultureInfo culture = CultureInfo.CurrentUICulture;
				if (culture.IsNeutralCulture || (culture.Name.Length == 0))
				{
					return String.Empty;
				}
				try
				{
					return new RegionInfo(culture.Name).TwoLetterISORegionName;
				}
				catch (ArgumentException)
				{
					return String.Empty;
				}
			}
		}
	}
}
