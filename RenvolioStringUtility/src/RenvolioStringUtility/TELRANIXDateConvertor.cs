/*
 * Turns Gregorian date strings, parsed by DateTime.Parse under the current culture, into Persian
 * calendar values: the date text, the week number, the month name and the season name.
 */
using System;
using FarsiLibrary.Utils;

namespace RenvolioStringUtility
{
	public class TELRANIXDateConvertor
	{
		public static string ToShamsi(string MiladiDate)
		{
			return ToShamsi(MiladiDate, true);
		}

		public static string ToShamsi(string MiladiDate, bool bAddQuote)
		{
			// With bAddQuote set, the result is wrapped in single quotes, for example 'date'
			// instead of date; the one-argument overload always asks for quotes.
			string strRetVal = PersianDateConverter.ToPersianDate(System.DateTime.Parse(MiladiDate)).ToString();
			if (bAddQuote)
				strRetVal = "'" + strRetVal + "'";
			return strRetVal;
		}

		public static int GetWeekOfYear(string MiladiDate)
		{
			// Weeks start on Saturday, and under the FirstDay rule week 1 ends at the first Friday
			// of the year.
			return new PersianCalendar().GetWeekOfYear(System.DateTime.Parse(MiladiDate),
				System.Globalization.CalendarWeekRule.FirstDay, DayOfWeek.Saturday);
		}

		public static string GetMonthName(string MiladiDate)
		{
			return PersianDateConverter.ToPersianDate(System.DateTime.Parse(MiladiDate)).LocalizedMonthName;
		}

		public static string GetSeasonName(string MiladiDate)
		{
			System.DateTime dat = System.DateTime.Parse(MiladiDate);
			PersianDate pDate = PersianDateConverter.ToPersianDate(dat);

			// Persian months 1–3 map to spring, 4–6 to summer, 7–9 to autumn and 10–12 to winter;
			// any other month number yields an empty string.
			switch (pDate.Month)
			{
				case 1:
				case 2:
				case 3:
					return "بهار";
				case 4:
				case 5:
				case 6:
					return "تابستان";
				case 7:
				case 8:
				case 9:
					return "پاييز";
				case 10:
				case 11:
				case 12:
					return "زمستان";
				default:
					return "";
			}
		}


	}
}
