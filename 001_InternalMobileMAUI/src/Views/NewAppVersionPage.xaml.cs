using Mopups.Pages;

namespace InternalMobileMAUI.Views;

/// <summary>
/// Tells the user that a newer version is in the store; Update opens its store page.
/// </summary>
public partial class NewAppVersionPage : PopupPage
{
    public NewAppVersionPage()
    {
        InitializeComponent();
    }
}
