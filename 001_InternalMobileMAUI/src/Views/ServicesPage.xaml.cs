/*
 * Code-behind for ServicesPage; its constructor only loads the XAML layout.
 */
namespace InternalMobileMAUI.Views;

public partial class ServicesPage : ContentPage
{
    public ServicesPage()
    {
        InitializeComponent();
    }
}
