/*
 * Tabbed page whose code-behind loads its XAML; OnAppearing adds nothing to the base behaviour.
 */
namespace InternalMobileMAUI.Views;

public partial class RequestDetailsPage : TabbedPage
{
    public RequestDetailsPage()
    {
        InitializeComponent();

    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
    }
}
