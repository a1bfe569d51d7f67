namespace InternalMobileMAUI.Views.Popups;

/// <summary>
/// The "AlertPopup" dialog: a message closed with OK.
/// </summary>
public partial class AlertPopup : ContentPage
{
    public AlertPopup()
    {
        InitializeComponent();
    }
}
