/*
 * Code-behind for a page whose whole content comes from its XAML markup.
 */
namespace InternalMobileMAUI.Views.ServiceRequests.Vacation.CancelVacation;

public partial class NewVacationCancelationPage : ContentPage
{
    public NewVacationCancelationPage()
    {
        InitializeComponent();
    }
}
