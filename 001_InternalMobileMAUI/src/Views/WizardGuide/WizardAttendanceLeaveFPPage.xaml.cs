using InternalMobileMAUI.ViewModels.WizardGuide;
using Mopups.Pages;
using Prism.Ioc;

namespace InternalMobileMAUI.Views.WizardGuide;

/// <summary>
/// A step of the guide: Attendance and leave. Close goes back to the guide's main popup.
/// </summary>
public partial class WizardAttendanceLeaveFPPage : PopupPage
{
    public WizardAttendanceLeaveFPPage()
    {
        InitializeComponent();
        BindingContext = ContainerLocator.Container.Resolve<WizardAttendanceLeaveFPPageViewModel>();
    }
}
