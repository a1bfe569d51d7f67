using InternalMobileMAUI.Infrastructure;
using InternalMobileMAUI.ViewModels.VersionControl;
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
}
