using Prism.Navigation;
using Prism.Commands;
using InternalMobileMAUI.Services;

namespace InternalMobileMAUI.ViewModels
{
    /// <summary>
    /// First reset screen. IInitialize lets Prism hand it the navigation parameters when the page
    /// is navigated to.
    /// </summary>
    public class ResetPwdPageViewModel : ViewModelBase, IInitialize
    {
        private DelegateCommand _checkEmpInfoCmd;
        /// <summary>
        /// Both spans are one minute (hours 0, minutes 1, seconds 0). INTERVAL is readonly and
        /// keeps the full length, while _delaytime is writable and can change.
        /// </summary>
        private readonly TimeSpan INTERVAL = new TimeSpan(0, 1, 0);
        private TimeSpan _delaytime = new TimeSpan(0, 1, 0);
        private readonly IAuthenticationService _authenticationService;        

        private string pv;
        private string phone;        
        private string _timer;
        private bool _isEnabled;
        private bool _isTimeVisible;
        private bool _isSendVisible;

        public DelegateCommand CheckEmpInfoCmd
        {
            set { SetProperty(ref _checkEmpInfoCmd, value); }
        }

        /// <summary>
        /// async void: Prism does not await this, so navigation goes on past the first await, and
        /// exceptions after it never reach the caller.
        /// </summary>
        public async void Initialize(INavigationParameters parameters)
        {
        }

        private async void CheckEmpInfoCmdExcute()
        {
        }

        public string PV
        {
            set { SetProperty(ref pv, value); }
        }

        public string Phone
        {
            set { SetProperty(ref phone, value); }
        }
        
        public string Timer
        {
            set { SetProperty(ref _timer, value); }
        }

        public bool IsEnabled
        {
            set { SetProperty(ref _isEnabled, value); }
        }

        public bool IsTimeVisible
        {
            set { SetProperty(ref _isTimeVisible, value); }
        }

        public bool IsSendVisible
        {
            set { SetProperty(ref _isSendVisible, value); }
        }

        private DelegateCommand backCmd;
        public DelegateCommand BackCmd { get => backCmd; }

        private async void backCmdExcute()
        {
            // The navigation result is discarded.
            _ = await _navigationService.GoBackAsync(null, null, true);
        }        
    }
}
