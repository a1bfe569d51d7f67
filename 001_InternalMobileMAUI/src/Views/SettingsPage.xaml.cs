/*
 * Code-behind for SettingsPage; its constructor only loads the XAML layout.
 */
namespace InternalMobileMAUI.Views;

public partial class SettingsPage : ContentPage
{
    public SettingsPage()
    {
        InitializeComponent();
    }
}
