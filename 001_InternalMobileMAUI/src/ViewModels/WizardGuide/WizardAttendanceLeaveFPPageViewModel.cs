/*
 * The close command first pops the topmost popup through MopupService and then pushes a new
 * WizardView, so WizardView ends up on top in place of this step.
 */
using Prism.Commands;
using Mopups.Services;
using InternalMobileMAUI.Views.WizardGuide;

namespace InternalMobileMAUI.ViewModels.WizardGuide
{
    public class WizardAttendanceLeaveFPPageViewModel : ViewModelBase
    {
        #region Commands
        private DelegateCommand closeWizardCmd;
        public DelegateCommand CloseWizardCmd => closeWizardCmd ?? (closeWizardCmd = new DelegateCommand(async () =>
        {
            await MopupService.Instance.PopAsync();
            await MopupService.Instance.PushAsync(new WizardView());
        }));
        #endregion
    }
}
