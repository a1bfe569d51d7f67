/*
 * Code-behind for another page that is built only from its XAML markup.
 */
namespace InternalMobileMAUI.Views;

public partial class VacationCancelationPage : ContentPage
{
    public VacationCancelationPage()
    {
        InitializeComponent();
    }
}
