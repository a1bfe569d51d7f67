/*
 * The close command removes the topmost popup through MopupService and then pushes a fresh
 * WizardView. Because it pops first, the new WizardView replaces this step rather than sitting
 * beneath it.
 */
using Prism.Commands;
using Mopups.Services;
using InternalMobileMAUI.Views.WizardGuide;

namespace InternalMobileMAUI.ViewModels.WizardGuide
{
    public class WizardEmployeeCardPageViewModel : ViewModelBase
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
