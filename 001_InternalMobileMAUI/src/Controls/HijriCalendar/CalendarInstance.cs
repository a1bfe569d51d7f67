using System.Globalization;
namespace InternalMobileMAUI.Controls.HijriCalendar
{
    /// <summary>
    /// Holds one Um al-Qura date together with its Arabic month-year label, its day name and its
    /// Gregorian equivalent.
    /// </summary>
    public class CalendarInstance
    {
        public readonly UmAlQuraCalendar
        Hijri_Calendar = new UmAlQuraCalendar();
        readonly CultureInfo cultInfo = new CultureInfo("ar-SA");

        /// <summary>
        /// Indexed by Hijri month minus 1, so it must keep 12 entries in calendar order.
        /// </summary>
        readonly string[] _monthNames = new string[] { "محرم", "صفر", "ربيع الأول", "ربيع الثاني", "جمادي الأولى", "جمادي الآخرة", "رجب", "شعبان", "رمضان", "شوال", "ذو القعدة", "ذو الحجة" };
        /// <summary>
        /// Seven entries, Sunday first. Indexed by the int value of Get_Day_OfWeek.
        /// </summary>
        readonly string[] _DaysNames = new string[] { "الأحد", "الاثنين", "الثلاثاء", "الأربعاء", "الخميس", "الجمعة", "السبت" };

        readonly string[] monthNamesGregorian = new string[] { "يناير", "فبراير", "مارس", "أبريل", "مايو", "يونيو", "يوليو", "أغسطس", "سبتمبر", "أكتوبر", "نوفمبر", "ديسمبر" };

        string dayName;
        DateTime currentDateGregorian;
        string currentDate;

        int dayHijri;
        int monthHijri;
        int yearHijri;

        HijriCalendarOptions options;

        public string CurrentDate { set { currentDate = value; } }
        public DateTime CurrentDateGregorian { set { currentDateGregorian = value; } }
        public string DayName { set { dayName = value; } }
        public int DayHijri { set { dayHijri = value; } }
        public int MonthHijri { set { monthHijri = value; } }
        public int YearHijri { set { yearHijri = value; } }
        public HijriCalendarOptions Options { set { options = value; } }

        public CalendarInstance(HijriCalendarOptions options)
        {

            this.options = options;
        }

        public void SetDate(DateTime date)
        {
            // Splits the Gregorian date into Um al-Qura parts, so the overload below works only in
            // Hijri values.
            SetDate(Hijri_Calendar.GetYear(date), Hijri_Calendar.GetMonth(date), Hijri_Calendar.GetDayOfMonth(date));


        }

        public void SetDate(int year, int month, int day)
        {
            DayHijri = day;
            MonthHijri = month;
            YearHijri = year;

            // ToDateTime throws ArgumentOutOfRangeException for a year outside the calendar's
            // supported range or a day past the month's length.
            currentDateGregorian = Hijri_Calendar.ToDateTime(yearHijri, monthHijri, dayHijri, 0, 0, 0, 0);
            // Example: month 9, year 1445 gives _monthNames[8] + two spaces + "1445".
            currentDate = _monthNames[monthHijri - 1] + "  " + yearHijri;
            string dayWeekNumber = currentDateGregorian.ToString("d", cultInfo);
            DayTime dayTime = new DayTime();
            dayName = _DaysNames[(int)dayTime.Get_Day_OfWeek(dayWeekNumber)];
        }

    }

}
