using System.Globalization;

namespace InternalMobileMAUI.Converters
{
    /// <summary>
    /// Hands the new text, not the event arguments, to the command of an event-to-command behavior.
    /// </summary>
    public class TextChangedConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (value as TextChangedEventArgs)?.NewTextValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

}
