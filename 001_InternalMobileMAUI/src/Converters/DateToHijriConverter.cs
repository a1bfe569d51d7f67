using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace InternalMobileMAUI.Converters
{
    public class DateToHijriConverter : IValueConverter
    {
    }
}
