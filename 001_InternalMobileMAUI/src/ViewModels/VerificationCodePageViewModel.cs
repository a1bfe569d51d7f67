/*
 * Drives a verification code screen. Initialize stores the navigation parameters and immediately
 * requests a code, and VerifyCode later sends the phone number from those parameters together with
 * the typed code. Both calls go through IVerificationCodeService with success, error and a third
 * callback that set the bound flags and show alerts. A sent code starts a 60-second countdown on
 * the device timer, during which resend is disabled; UpdateTimer enables it again at zero. A
 * verified code sets Setting.IsVerified and then either opens the map page or goes back with the
 * user data.
 */
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Services;
using InternalMobileMAUI.Settings;
using Prism.Commands;
using Prism.Navigation;

namespace InternalMobileMAUI.ViewModels
{
    public partial class VerificationCodePageViewModel : ViewModelBase, IInitialize
    {
        #region Navigation Paramaters
        public VerificationCodePageViewModel()
        {
            VerifyCode = new DelegateCommand(VerifyCodeClicked);
            SendCode = new DelegateCommand(SendCodeClicked);
        }

        /// <summary>
        /// Stored for later: verification reads "PhoneNumber" and "RegisterNav" from these
        /// parameters. The code is sent as the page opens.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            // Must be stored before any verification, since VerifyCodeClicked indexes these
            // parameters.
            this.parameters = parameters;
            SendCodeClicked();
        }
        #endregion


        #region Propertie


        public string Code
        {
            get => code;
            set { SetProperty(ref code, value); }
        }

        public bool ResendIsEnable
        {
            get => resendIsEnable;
            set { SetProperty(ref resendIsEnable, value); }
        }

        public bool TimerIsVisible
        {
            get => timerIsVisible;
            set { SetProperty(ref timerIsVisible, value); }
        }

        public bool VerifyIsEnable
        {
            get => verifyIsEnable;
            set { SetProperty(ref verifyIsEnable, value); }
        }


        public string TimerCount
        {
            get => timerCount;
            set { SetProperty(ref timerCount, value); }
        }
        #endregion


        #region Command
        private INavigationParameters parameters;
        /// <summary>
        /// Tick length of the countdown; each tick subtracts it from _delaytime.
        /// </summary>
        private readonly TimeSpan INTERVAL = TimeSpan.FromSeconds(1);
        /// <summary>
        /// Time left on the resend countdown, set to 60 seconds when a code is sent.
        /// </summary>
        private TimeSpan _delaytime;
        private TimeSpan timer;
        private string code;
        private bool verifyIsEnable;
        private bool resendIsEnable;
        private bool timerIsVisible;
        private string timerCount;
        private readonly IVerificationCodeService service;
        private DelegateCommand verifyCode;
        private DelegateCommand sendCode;
        public DelegateCommand VerifyCode
        {
            get => verifyCode;
            set { verifyCode = value; }
        }
        public DelegateCommand SendCode
        {
            get => sendCode;
            set { sendCode = value; }
        }

        private async void SendCodeClicked()
        {
            // Success callback: a null message does nothing. Success with Data true means a code
            // was sent and starts the countdown. Success with Data false, or an unsuccessful
            // message, enables resend again and shows the message's error.
            var result = await service.GetVerificationCode((message) =>
            {
                // Action for success
                if (message == null)
                    return;
                if (message.Success)
                {
                    if (message.Data)
                    {
                        // Set before the timer starts, so the first tick counts down from 60 and
                        // shows 00:59.
                        _delaytime = TimeSpan.FromSeconds(60);
                        ResendIsEnable = false;
                        // Device.StartTimer calls UpdateTimer every INTERVAL for as long as it
                        // returns true.
                        Device.StartTimer(INTERVAL, UpdateTimer);
                        TimerIsVisible = true;
                        DisplayAlert(AppResources.SuccessMessageTitle, AppResources.VerificationCodeSenMessage);
                    }
                    else
                    {
                        ResendIsEnable = true;
                        DisplayAlert(AppResources.ErrorMessageTitle, message.Error.Message);
                    }
                }
                else
                {
                    ResendIsEnable = true;
                    DisplayAlert(AppResources.ErrorMessageTitle, message.Error.Message);
                }
            }, (error, message) =>
            {
                //Action for Error
                ResendIsEnable = true;
                // The error callback also enables resend again, shows the given message, and
                // writes the exception's message to the console.
                DisplayAlert("Error", message);
                Console.WriteLine(error.Message);
            }, () =>
            {
                //Action for loder hide
                ResendIsEnable = true;
            });
        }

        private async void VerifyCodeClicked()
        {
            // The phone number comes from the stored navigation parameters, or is empty if absent;
            // code is whatever is bound to Code.
            var result = await service.VerificationCode(this.parameters["PhoneNumber"]?.ToString() ?? "", code, (message) =>
            {
                // Action for success
                if (message == null)
                    return;
                if (message.Success)
                {
                    // Recorded in Setting before navigating away.
                    Setting.IsVerified = true;
                    DisplayAlert(AppResources.SuccessMessageTitle, "The code is confirmed.", "Ok");
                    // A true "RegisterNav" leads to the map page; otherwise the page goes back to
                    // the one that asked for the code.
                    if (this.parameters["RegisterNav"] != null && bool.TryParse(this.parameters["RegisterNav"].ToString(), out bool result) && result)
                    {
                        // The path starts with "/", so Prism treats it as absolute and replaces
                        // the navigation stack with the map page.
                        _ = NavigationService.NavigateAsync("/GoogleMapPage");
                    }
                    else
                    {
                        var pagePrm = new NavigationParameters();
                        // The key is the text "UserInfo", the name of the user's info in Setting.
                        pagePrm.Add(nameof(Setting.UserInfo), message.Data);
                        // Passes the verified user data from message.Data back to the previous
                        // page.
                        _ = NavigationService.GoBackAsync(pagePrm);
                    }
                }
                else
                    DisplayAlert("Error", message.Error.Message, "Ok");
            }, (error, message) =>
            {
                //Action for Error
                DisplayAlert("Error", message);
                Console.WriteLine(error.Message);
            }, () =>
            {
                //Action for loder hide
            });
        }

        /// <summary>
        /// One tick of the resend countdown: shows the time left; at zero it hides the countdown,
        /// enables resend and stops the timer.
        /// </summary>
        private bool UpdateTimer()
        {
            // Example: starting from 60 s, the 59th tick leaves 1 s (shown as 00:01) and the timer
            // continues. The 60th tick reaches zero, shows 00:00, hides the countdown, enables
            // resend, and returns false to stop the timer.
            _delaytime -= INTERVAL;
            TimerCount = _delaytime.ToString(@"mm\:ss");
            if (_delaytime > TimeSpan.Zero)
                return true;
            TimerIsVisible = false;
            ResendIsEnable = true;
            return false;
        }
        #endregion
    }
}
