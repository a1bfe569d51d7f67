namespace InternalMobileMAUI.Views.Popups;

/// <summary>
/// The "ConfirmationPopup" dialog: a question answered OK or Cancel.
/// </summary>
public partial class ConfirmationPopup : ContentPage
{
    public ConfirmationPopup()
    {
        InitializeComponent();
    }
}
