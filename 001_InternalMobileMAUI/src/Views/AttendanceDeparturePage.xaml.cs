/*
 * Code-behind that gives the page's map control to its view model each time the page appears.
 */
using InternalMobileMAUI.ViewModels;

namespace InternalMobileMAUI.Views;

public partial class AttendanceDeparturePage
{
    public AttendanceDeparturePage()
    {
        InitializeComponent();
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        if (BindingContext is AttendanceDeparturePageViewModel viewModel)
            viewModel.MapOnPage = map;
    }
}
