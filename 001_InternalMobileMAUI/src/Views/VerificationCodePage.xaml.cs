using InternalMobileMAUI.ViewModels.Authentication;

namespace InternalMobileMAUI.Views;

public partial class VerificationCodePage : ContentPage
{
    public VerificationCodePage()
    {
        InitializeComponent();
    }
    protected override void OnAppearing()
    {
        base.OnAppearing();
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
    }


    private void xCode_TextChanged(object? sender, TextChangedEventArgs e)
    {
        // Runs on every edit. Each time the text becomes exactly four characters, a new view model
        // replaces the old one.
        if (xCode.Text.Length == 4)
        {
			BindingContext = new VerificationCodeViewModel();
        } 
    }
}
