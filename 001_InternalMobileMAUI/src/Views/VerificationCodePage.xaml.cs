using InternalMobileMAUI.ViewModels;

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
        // Runs on every edit. Once the text has its four characters, the code can be verified.
        if (xCode.Text?.Length == 4)
        {
			((VerificationCodePageViewModel)BindingContext).VerifyIsEnable = true;
        } 
    }
}
