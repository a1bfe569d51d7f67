using InternalMobileMAUI.ViewModels.WizardGuide;
using Mopups.Pages;
using Prism.Ioc;

namespace InternalMobileMAUI.Views.WizardGuide;

/// <summary>
/// A step of the guide: Employee card. Close goes back to the guide's main popup.
/// </summary>
public partial class WizardEmployeeCardPage : PopupPage
{
    public WizardEmployeeCardPage()
    {
        InitializeComponent();
        BindingContext = ContainerLocator.Container.Resolve<WizardEmployeeCardPageViewModel>();
    }
}
