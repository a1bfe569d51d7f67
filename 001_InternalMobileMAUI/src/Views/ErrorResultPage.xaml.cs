namespace InternalMobileMAUI.Views;

/// <summary>
/// Shows how a request that was sent ended: done, or refused with the reason.
/// </summary>
public partial class ErrorResultPage : ContentPage
{
    public ErrorResultPage()
    {
        InitializeComponent();
    }
}
