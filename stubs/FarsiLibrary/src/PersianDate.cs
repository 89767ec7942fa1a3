// Stands in for FarsiLibrary (FarsiLibrary.Utils: PersianDate, PersianDateConverter,
// PersianCalendar), which is not served by NuGet here. Only the members that
// TELRANIXDateConvertor calls, over System.Globalization.PersianCalendar.
using System;

namespace FarsiLibrary.Utils
{
    public class PersianCalendar : System.Globalization.PersianCalendar
    {
    }

    public class PersianDate
    {
        static readonly string[] MonthNames = { "فروردین", "اردیبهشت", "خرداد", "تیر", "مرداد", "شهریور",
                                                "مهر", "آبان", "آذر", "دی", "بهمن", "اسفند" };

        public PersianDate(int year, int month, int day)
        {
            Year = year;
            Month = month;
            Day = day;
        }

        public int Year { get; private set; }

        public int Month { get; private set; }

        public int Day { get; private set; }

        public string LocalizedMonthName
        {
            get { return MonthNames[Month - 1]; }
        }

        /// <summary>
        /// yyyy/MM/dd with Latin digits.
        /// </summary>
        public override string ToString()
        {
            return Year.ToString("0000") + "/" + Month.ToString("00") + "/" + Day.ToString("00");
        }
    }

    public static class PersianDateConverter
    {
        public static PersianDate ToPersianDate(DateTime dt)
        {
            PersianCalendar pc = new PersianCalendar();
            return new PersianDate(pc.GetYear(dt), pc.GetMonth(dt), pc.GetDayOfMonth(dt));
        }
    }
}
