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

        readonly string[] _monthNamesEnglish = new string[] { "Muharram", "Safar", "Rabi al-Awwal", "Rabi al-Thani", "Jumada al-Ula", "Jumada al-Akhirah", "Rajab", "Shaban", "Ramadan", "Shawwal", "Dhu al-Qadah", "Dhu al-Hijjah" };

        string dayName;
        DateTime currentDateGregorian;
        string currentDate;

        int dayHijri;
        int monthHijri;
        int yearHijri;

        HijriCalendarOptions options;

        public string CurrentDate { set { currentDate = value; } }
        public DateTime CurrentDateGregorian { set { currentDateGregorian = value; } }
        public string DayName { get { return dayName; } set { dayName = value; } }
        public int DayHijri { set { dayHijri = value; } }
        public int MonthHijri { set { monthHijri = value; } }
        public int YearHijri { set { yearHijri = value; } }
        public HijriCalendarOptions Options { set { options = value; } }

        /// <summary>
        /// The Hijri month shown (1 to 12).
        /// </summary>
        public int Month => monthHijri;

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
            string shortDate = currentDateGregorian.ToString("d", cultInfo);
            DayTime dayTime = new DayTime();
            dayName = _DaysNames[(int)dayTime.Get_Day_OfWeek(shortDate)];
        }

        /// <summary>
        /// The twelve Hijri months of the year, numbered from 1, named in English for "en" and in
        /// Arabic otherwise.
        /// </summary>
        public IEnumerable<KeyValuePair<int, string>> MonthsByLang(string lang)
        {
            var names = lang == "en" ? _monthNamesEnglish : _monthNames;
            return names.Select((name, index) => new KeyValuePair<int, string>(index + 1, name));
        }

        /// <summary>
        /// The 42 days (six weeks, Sunday first) of the calendar page of the given month of the
        /// current Hijri year, starting with the week of its first day; DayNumber is the slot (0 to 41).
        /// </summary>
        public List<CalendarDay> GetMonthDates(int month)
        {
            DateTime first = Hijri_Calendar.ToDateTime(yearHijri, month, 1, 0, 0, 0, 0);
            DateTime start = first.AddDays(-(int)first.DayOfWeek);
            return Enumerable.Range(0, 42).Select(slot => start.AddDays(slot)).Select((date, slot) => new CalendarDay
            {
                ToDay = Hijri_Calendar.GetDayOfMonth(date),
                ToEnglishDay = date,
                Month = Hijri_Calendar.GetMonth(date),
                DayNumber = slot,
            }).ToList();
        }

    }

    /// <summary>
    /// One day of a calendar page: its Hijri day and month, its Gregorian date and its slot.
    /// </summary>
    public class CalendarDay
    {
        public int ToDay { get; set; }
        public DateTime ToEnglishDay { get; set; }
        public int Month { get; set; }
        public int DayNumber { get; set; }
    }

    /// <summary>
    /// Reads the day of the week of a date written in the ar-SA short form (Um al-Qura).
    /// </summary>
    public class DayTime
    {
        public DayOfWeek Get_Day_OfWeek(string date)
        {
            return DateTime.Parse(date, new CultureInfo("ar-SA")).DayOfWeek;
        }
    }

}
