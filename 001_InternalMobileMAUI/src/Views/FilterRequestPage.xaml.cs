namespace InternalMobileMAUI.Views;

/// <summary>
/// Chooses the type and status that the requests or tasks list shows.
/// </summary>
public partial class FilterRequestPage : ContentPage
{
    public FilterRequestPage()
    {
        InitializeComponent();
    }
}
