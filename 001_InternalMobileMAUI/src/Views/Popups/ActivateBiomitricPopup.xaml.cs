using InternalMobileMAUI.ViewModels.Popups;

namespace InternalMobileMAUI.Views.Popups;

/// <summary>
/// Offers to turn fingerprint sign-in on (ActivateBiomitricPopupViewModel).
/// </summary>
public partial class ActivateBiomitricPopup : Mopups.Pages.PopupPage
{
    public ActivateBiomitricPopup()
    {
        InitializeComponent();
        BindingContext = new ActivateBiomitricPopupViewModel();
    }
}
