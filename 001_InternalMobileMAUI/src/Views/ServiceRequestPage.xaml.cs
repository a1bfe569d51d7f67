/*
 * Tabbed ServiceRequestPage; its constructor only loads the XAML layout.
 */
namespace InternalMobileMAUI.Views;

public partial class ServiceRequestPage : TabbedPage
{
    public ServiceRequestPage()
    {
        InitializeComponent();
    }
}
