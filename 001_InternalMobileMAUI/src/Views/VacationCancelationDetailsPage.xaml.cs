/*
 * Code-behind for VacationCancelationDetailsPage; its constructor only loads the XAML layout.
 */
namespace InternalMobileMAUI.Views;

public partial class VacationCancelationDetailsPage : ContentPage
{
    public VacationCancelationDetailsPage()
    {
        InitializeComponent();
    }
}
