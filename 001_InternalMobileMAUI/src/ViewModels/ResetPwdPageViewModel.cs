/*
 * Collects an employee number and a mobile number, then asks the authentication service to confirm
 * they belong together before moving to the code-verification page with a ResetPasswordInfo. PV
 * comes from the "userName" navigation parameter and Phone from the user. Before calling the
 * service it checks a per-day reset limit. That limit is only read here: the verification page
 * raises the count after a successful reset, so both pages share Setting.ResetPwdDate and
 * Setting.ResetPwdCount as day-keyed state.
 */
using Prism.Navigation;
using Prism.Commands;
using InternalMobileMAUI.Constants;
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using InternalMobileMAUI.Services;
using InternalMobileMAUI.Settings;

namespace InternalMobileMAUI.ViewModels
{
    public class ResetPwdPageViewModel : ViewModelBase, IInitialize
    {
        /// <summary>
        /// The password resets allowed a day (Setting.ResetPwdDate, Setting.ResetPwdCount).
        /// </summary>
        public const int MaxResetsADay = 3;
        private DelegateCommand _checkEmpInfoCmd;
        private readonly TimeSpan INTERVAL = new TimeSpan(0, 1, 0);
        private TimeSpan _delaytime = new TimeSpan(0, 1, 0);
        private readonly IAuthenticationService _authenticationService;        

        private string pv;
        private string phone;        
        private string _timer;
        private bool _isEnabled;
        private bool _isTimeVisible;
        private bool _isSendVisible;

        public ResetPwdPageViewModel()
        {
            CheckEmpInfoCmd = new DelegateCommand(CheckEmpInfoCmdExcute);
            backCmd = new DelegateCommand(backCmdExcute);
        }

        public DelegateCommand CheckEmpInfoCmd
        {
            get => _checkEmpInfoCmd;
            set { SetProperty(ref _checkEmpInfoCmd, value); }
        }

        /// <summary>
        /// Called by Prism on arrival; it sets PV through its setter so the bound entry shows the
        /// name passed in, while Phone stays empty until the user types it.
        /// </summary>
        public async void Initialize(INavigationParameters parameters)
        {
            PV = parameters.GetValue<string>("userName");
        }

        /// <summary>
        /// Asks the gateway to send a code to the employee's mobile, then opens the code page;
        /// refused once today's resets are used up or when the mobile is not the employee's.
        /// </summary>
        private async void CheckEmpInfoCmdExcute()
        {
            // The limit only applies while the stored date string equals today's yyyy-MM-dd text;
            // a stored date of yesterday with count 3 lets the user through, while today's date
            // with count 3 stops here.
            if (Setting.ResetPwdDate == DateTime.Today.ToString("yyyy-MM-dd") && Setting.ResetPwdCount >= MaxResetsADay)
            {
                await DisplayAlert(AppResources.ErrorMessageTitle, $"The password can be reset {MaxResetsADay} times a day. Please try again tomorrow.");
                return;
            }
            // Built from the backing fields, so it holds whatever the bound entries last set; the
            // verification page adds the code and new password to this same object.
            var info = new ResetPasswordInfo { EmpID = pv, EmpPhoneNumber = phone };
            if (!await _authenticationService.ResetPwdCheckUser(info))
            {
                await DisplayAlert(AppResources.ErrorMessageTitle, "The employee number and mobile number do not match.");
                return;
            }
            // The key nameof(ResetPasswordInfo) must match the one
            // ResetPwdVerifyCodeViewModel.Initialize reads, or that page gets no info.
            await NavigationService.NavigateAsync(Screens.ResetPwdVerifyCodePage, new NavigationParameters { { nameof(ResetPasswordInfo), info } });
        }

        public string PV
        {
            get => pv;
            set { SetProperty(ref pv, value); }
        }

        public string Phone
        {
            get => phone;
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
            _ = await NavigationService.GoBackAsync();
        }        
    }
}
