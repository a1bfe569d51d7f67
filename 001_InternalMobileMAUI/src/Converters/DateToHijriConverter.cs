using System.Globalization;

namespace InternalMobileMAUI.Converters
{
    public class DateToHijriConverter : IValueConverter
    {
        /// <summary>
        /// A DateTime, or a date text in the invariant form, to its Um al-Qura date "yyyy/MM/dd".
        /// Anything else gives an empty text.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is string text && DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out var parsed))
                value = parsed;

            return value is DateTime date ? date.ToHijri() : string.Empty;
        }

        /// <summary>
        /// A Hijri "yyyy/MM/dd" text back to its Gregorian date; other text gives null.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var parts = (value as string)?.Split('/');
            if (parts?.Length != 3 || !int.TryParse(parts[0], out int year) || !int.TryParse(parts[1], out int month) || !int.TryParse(parts[2], out int day))
                return null;

            return new UmAlQuraCalendar().ToDateTime(year, month, day, 0, 0, 0, 0);
        }
    }
}
