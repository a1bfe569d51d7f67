/*
 * Ends the password reset flow: the Done command returns to the root page of the navigation stack,
 * leaving the entry, code and status pages behind.
 */
using InternalMobileMAUI.Models;
using Prism.Commands;
using Prism.Navigation;
using System;


namespace InternalMobileMAUI.ViewModels
{
    public class ResetPwdStatusPageViewModel : ViewModelBase
    {
        private DelegateCommand _doneCmd;
        public ResetPwdStatusPageViewModel()
        {
            DoneCmd = new DelegateCommand(DoneCmdExcute);
        }

        public DelegateCommand DoneCmd
        {
            get => _doneCmd;
            set { SetProperty(ref _doneCmd, value); }
        }
        private async void DoneCmdExcute()
        {
            var result = await NavigationService.GoBackToRootAsync();
        }
    }
}
