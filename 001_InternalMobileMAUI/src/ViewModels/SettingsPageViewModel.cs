using InternalMobileMAUI.Services;
using InternalMobileMAUI.Views.Popups;
using Mopups.Services;
using Prism.Commands;

namespace InternalMobileMAUI.ViewModels
{
    /// <summary>
    /// Lets the user switch role, clear saved login data or turn fingerprint sign-in on or off.
    /// The first two end by restarting the app's flow.
    /// </summary>
    public class SettingsPageViewModel : ViewModelBase
    {
        private bool isChecked = AppData.UserInfo?.IsManager == true;
        private DelegateCommand cmdCheck;
        private DelegateCommand clearLoginInfoCmd;
        public bool IsChecked
        {
            get => isChecked;
            set { isChecked = value; }
        }

        public SettingsPageViewModel(IUserRoleService userRoleService)
        {
            // The role sent is the last value bound to IsChecked. The restart resets the navigation
            // stack, so pages opened under the old role are dropped.
            CmdCheck = new DelegateCommand(async () =>
            {
                await userRoleService.ChangeUserRoleAsync(isChecked);
                App.Restart();
            });

            ClearLoginInfoCmd = new DelegateCommand(async () =>
            {
                // These keys are overwritten with empty strings, so they still exist afterwards.
                // Only IsRemember is removed outright.
                await SecureStorage.Default.SetAsync("email", "");
                await SecureStorage.Default.SetAsync("ip", ""); 
                await SecureStorage.Default.SetAsync("password", "");
                await SecureStorage.Default.SetAsync("token", "");
                await SecureStorage.Default.SetAsync("expiration", "");
                if(await SecureStorage.Default.GetAsync("IsRemember") is not null)
                    SecureStorage.Default.Remove("IsRemember");
                // The restart runs only after every storage call above has completed.
                App.Restart();
            });
        }
        public DelegateCommand CmdCheck { get; }
        public DelegateCommand ClearLoginInfoCmd { get; }
        /// <summary>
        /// Offers to turn fingerprint sign-in on; declining turns it off.
        /// </summary>
        public DelegateCommand CmdFingerprint { get; } = new DelegateCommand(async () => await MopupService.Instance.PushAsync(new ActivateBiomitricPopup()));

    }
}
