using System.Globalization;

namespace InternalMobileMAUI.ViewModels
{
    public class PrivacyPolicyPageViewModel : ViewModelBase
    {
        private string privacyPolicy;

        public PrivacyPolicyPageViewModel()
        {
            PrivacyPolicy = AppResources.PrivacyPolicy;
            AcceptCmd = new DelegateCommand(AcceptCmdExcute);
        }

        /// <summary>
        /// The text shown, from the app's resources.
        /// </summary>
        public string PrivacyPolicy { get => privacyPolicy; set => SetProperty(ref privacyPolicy, value); }

        public DelegateCommand AcceptCmd { get; }

        /// <summary>
        /// Stores when the user accepted, so LoginPage no longer opens this page, and closes it.
        /// </summary>
        private async void AcceptCmdExcute()
        {
            await SecureStorage.Default.SetAsync(UserManager.PrivacyPolicyAcceptedDateTimeKey, DateTime.UtcNow.ToString("o", CultureInfo.InvariantCulture));
            await NavigationService.GoBackAsync();
        }
    }
}
