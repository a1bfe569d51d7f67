using System.Globalization;

namespace InternalMobileMAUI.Converters
{
    public class BoolToColorConverter : IValueConverter
    {
        /// <summary>
        /// The colour of true; green unless set.
        /// </summary>
        public Color TrueColor { get; set; } = Colors.Green;

        /// <summary>
        /// The colour of false (and of anything that is not a bool); red unless set.
        /// </summary>
        public Color FalseColor { get; set; } = Colors.Red;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is true ? TrueColor : FalseColor;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Equals(value, TrueColor);
        }
    }
}
