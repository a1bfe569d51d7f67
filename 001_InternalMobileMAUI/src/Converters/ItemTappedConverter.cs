using System.Globalization;

namespace InternalMobileMAUI.Converters
{
    /// <summary>
    /// Hands the tapped item, not the event arguments, to the command of an event-to-command behavior.
    /// </summary>
    public class ItemTappedConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (value as ItemTappedEventArgs)?.Item;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

}
