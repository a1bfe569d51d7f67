namespace InternalMobileMAUI.Views;

/// <summary>
/// Shows the warning of WarningPageViewModel.
/// </summary>
public partial class WarningPage : ContentPage
{
    public WarningPage()
    {
        InitializeComponent();
    }
}
