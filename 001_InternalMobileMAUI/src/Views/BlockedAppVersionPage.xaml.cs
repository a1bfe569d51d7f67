using Mopups.Pages;

namespace InternalMobileMAUI.Views;

public partial class BlockedAppVersionPage : PopupPage
{
    public BlockedAppVersionPage()
    {
        // This is a Mopups PopupPage, so it is shown through the Mopups popup stack, not a normal
        // page push.
        InitializeComponent();
    }

    /// <summary>
    /// The back button does not close it: a blocked version goes no further.
    /// </summary>
    protected override bool OnBackButtonPressed() => true;
}
