namespace InternalMobileMAUI.Controls.HijriCalendar
{
    /// <summary>
    /// The state the open Hijri picker draws from: the month shown, the picked date and the grid.
    /// </summary>
    public static class DatePickerStatic
    {
        /// <summary>
        /// The calendar whose month is shown.
        /// </summary>
        public static CalendarInstance CalendarInstanceDateTime { get; set; }

        /// <summary>
        /// The date picked last; null until one is picked.
        /// </summary>
        public static DateTime? CurrentValue { get; set; }

        public static bool AllowMonthYearSelection { get; set; } = true;

        /// <summary>
        /// The rows of the day grid: weeks 1 to 6.
        /// </summary>
        public static IEnumerable<int> Weeks => Enumerable.Range(1, 6);

        /// <summary>
        /// The columns of the day grid: week days 0 (Sunday) to 6.
        /// </summary>
        public static IEnumerable<int> WeekDays => Enumerable.Range(0, 7);

        /// <summary>
        /// Each slot of the month shown: its column X (week day), its row Y (week) and the day
        /// number it shows.
        /// </summary>
        public static Dictionary<int, DayLabel> dayLabel => CalendarInstanceDateTime.GetMonthDates(CalendarInstanceDateTime.Month)
            .ToDictionary(day => day.DayNumber, day => new DayLabel { X = day.DayNumber % 7, Y = day.DayNumber / 7, Value = day.ToDay });
    }

    /// <summary>
    /// Where one day sits in the grid, and the day number it shows.
    /// </summary>
    public class DayLabel
    {
        public int X { get; set; }
        public int Y { get; set; }
        public int Value { get; set; }
    }

    /// <summary>
    /// The app language as the calendar dialogs read it: LangID 2 is English, 1 Arabic.
    /// </summary>
    public static class ConstCampo
    {
        public static class AppLanguage
        {
            public static int LangID => App.CurrentCultureIsArabic ? 1 : 2;
        }
    }
}
