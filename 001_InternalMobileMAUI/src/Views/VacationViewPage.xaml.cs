/*
 * Code-behind for VacationViewPage; its constructor only loads the XAML layout.
 */
namespace InternalMobileMAUI.Views;

public partial class VacationViewPage : ContentPage
{
    public VacationViewPage()
    {
        InitializeComponent();
    }
}
