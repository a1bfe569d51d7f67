/*
 * Code-behind for ManagerVacationPage; it only loads the XAML layout.
 */
namespace InternalMobileMAUI.Views;

public partial class ManagerVacationPage : ContentPage
{
    public ManagerVacationPage()
    {
        InitializeComponent();
    }
}
