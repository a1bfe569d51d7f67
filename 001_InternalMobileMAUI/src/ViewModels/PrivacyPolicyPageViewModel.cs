namespace InternalMobileMAUI.ViewModels
{
    public class PrivacyPolicyPageViewModel : ViewModelBase
    {
        private string privacyPolicy;

        /// <summary>
        /// Only holds the text for display; nothing in this class loads it.
        /// </summary>
        public string PrivacyPolicy { get => privacyPolicy; set => SetProperty(ref privacyPolicy, value); }
    }
}
