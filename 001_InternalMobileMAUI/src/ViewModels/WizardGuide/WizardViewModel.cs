/*
 * The close command pops only the topmost popup from MopupService and opens nothing afterward, so
 * closing here dismisses the wizard view.
 */
using Mopups.Services;
using Prism.Commands;

namespace InternalMobileMAUI.ViewModels.WizardGuide
{
    public class WizardViewModel : ViewModelBase
    {
        #region Commands
        private DelegateCommand closeWizardCmd;
        public DelegateCommand CloseWizardCmd => closeWizardCmd ?? (closeWizardCmd = new DelegateCommand(async () =>
        {
            await MopupService.Instance.PopAsync();
        }));
        #endregion
    }
}
