namespace InternalMobileMAUI.Views;

/// <summary>
/// The main menu: the app's sections, settings and sign-out (MenuPageViewModel).
/// </summary>
public partial class MenuPage : ContentPage
{
    public MenuPage()
    {
        InitializeComponent();
    }
}
