/*
 * Small text helpers for building command lines and mail links.
 */
namespace melveLia
{
	using System;

	public static class util_util
	{
		/// <summary>
		/// Percent-encodes the text for a mailto-like link, so "a b&c" gives "a%20b%26c".
		/// </summary>
		public static string EncodeUrl(string s)
		{
			return Uri.EscapeDataString(s);
		}

		/// <summary>
		/// Quotes one command-line value and ends it with a space, so that values can be
		/// concatenated without separators: say "hi" gives "say \"hi\"" followed by a space.
		/// </summary>
		public static string SpaceEsc(string s)
		{
			return "\"" + s.Replace("\"", "\\\"") + "\" ";
		}
	}
}
