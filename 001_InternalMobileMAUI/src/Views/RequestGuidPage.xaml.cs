/*
 * Code-behind for RequestGuidPage; its constructor only loads the XAML layout.
 */
namespace InternalMobileMAUI.Views;

public partial class RequestGuidPage : ContentPage
{
    public RequestGuidPage()
    {
        InitializeComponent();
    }
}
