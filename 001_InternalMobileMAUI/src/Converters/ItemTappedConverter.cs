using Microsoft.Maui.Controls;

namespace InternalMobileMAUI.Converters
{
    public class ItemTappedConverter : IValueConverter
    {
    }

}
