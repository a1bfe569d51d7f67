namespace InternalMobileMAUI.Controls.HijriCalendar
{
    /// <summary>
    /// Settings handed to HijriPickerView. Outside code can read only ThemeColor and
    /// ThemeTextColor; the other members are set-only.
    /// </summary>
    public class HijriCalendarOptions
    {
        DateTime? minDate;
        DateTime? maxDate;
        Dictionary<DateTime, DateTime> dates;
        DateTime? date;
        HijriPickerLanguage language;

        public DateTime? MinDate { set { minDate = value; } }
        public DateTime? MaxDate { set { maxDate = value; } }
        public Dictionary<DateTime, DateTime> Dates { set { dates = value; } }
        public Microsoft.Maui.Graphics.Color ThemeColor { get; set; }
        public Microsoft.Maui.Graphics.Color ThemeTextColor { get; set; }
        public DateTime? Date { get { return date; } set { date = value; } }
        public HijriPickerLanguage Language { set { language = value; } }
    }
}
