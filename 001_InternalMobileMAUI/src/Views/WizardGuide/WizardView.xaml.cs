using InternalMobileMAUI.ViewModels.WizardGuide;
using Mopups.Pages;
using Mopups.Services;
using Prism.Ioc;

namespace InternalMobileMAUI.Views.WizardGuide;

/// <summary>
/// The guide's main popup: a step opens in its place, and Close ends the guide.
/// </summary>
public partial class WizardView : PopupPage
{
    public WizardView()
    {
        InitializeComponent();
        BindingContext = ContainerLocator.Container.Resolve<WizardViewModel>();
    }

    private async void Step_Clicked(object sender, EventArgs e)
    {
        await MopupService.Instance.PopAsync();
        await MopupService.Instance.PushAsync(sender == attendance ? new WizardAttendanceLeaveFPPage() : new WizardEmployeeCardPage());
    }
}
