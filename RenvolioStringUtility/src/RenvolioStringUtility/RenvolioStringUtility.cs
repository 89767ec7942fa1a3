/*
 * Converts text between Unicode and the Renvolio form. GetRenvolioString always goes through
 * Direction.GetLTRString. GetUnicodeString uses Direction.GetRTLString outside Latin mode, and
 * RenvolioConverter on code-page bytes in Latin mode.
 */
using System;
using System.Text;
using TELRANIX.CPConverter;
using DotNetPluginCommon;
using TadbirDataModel;

namespace RenvolioStringUtility
{
	public static class RenvolioStringUtility
	{
		/// <summary>
		/// Latin mode is queried once, when the class is first used, so later mode changes are not
		/// seen; Latin mode selects code page 1252, otherwise 1256.
		/// </summary>
		static bool _IsLatin = LanlafenAPI.IsLanlafenInLatinMode();
		static RenvolioConverter _RenvolioConvertor = new RenvolioConverter();
		static int _CodePage = LanlafenAPI.IsLanlafenInLatinMode() ? 1252 : 1256;

		public static string GetRenvolioString(string UnicodeInput)
		{
			return Direction.GetLTRString(UnicodeInput);
		}
		public static string GetUnicodeString(this string RenvolioInput)
		{
			if (!_IsLatin)
				return Direction.GetRTLString(RenvolioInput);
			else
			{
				// Any exception from encoding or conversion returns the input unchanged, and a
				// null conversion result becomes an empty string.
				try
				{
					string ret = _RenvolioConvertor.RenvolioToUnicode(Encoding.GetEncoding(_CodePage).GetBytes(RenvolioInput));
					if (ret == null)
						ret = "";

					// Rewrites Arabic yeh and kaf as their Persian letters, and turns the
					// one-code-point heh-with-yeh form into heh followed by a combining hamza.
					return ret.Replace("ي", "ی").Replace("ي", "ی").Replace("ك", "ک").Replace("ۀ", "هٔ");
				}
				catch
				{
					return RenvolioInput;
				}
			}
		}
	}
}
