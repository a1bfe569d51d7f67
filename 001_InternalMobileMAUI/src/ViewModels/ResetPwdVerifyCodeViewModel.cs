/*
 * Second step of the password reset: receives the ResetPasswordInfo built by
 * ResetPwdPageViewModel, takes the code and a new password, and submits them through the
 * authentication service. Resend repeats the user check that requested the first code and, on
 * success, restarts the one-shot wait that hides the resend button. A successful reset raises the
 * day-keyed counter in Setting that the first page checks, then opens the status page. Resend and
 * verify both use the info stored by Initialize.
 */
using InternalMobileMAUI.Constants;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using InternalMobileMAUI.Services;
using InternalMobileMAUI.Settings;
using Prism.Commands;
using Prism.Navigation;
using System.Security.Cryptography;

namespace InternalMobileMAUI.ViewModels
{
    public class ResetPwdVerifyCodeViewModel : ViewModelBase, IInitialize
    {
        private DelegateCommand _verifyCode;
        private DelegateCommand _resendCmd;
        private DelegateCommand _backCmd;
        private readonly TimeSpan INTERVAL = new TimeSpan(0, 1, 0);
        private TimeSpan _delaytime = new TimeSpan(0, 1, 0);
        private TimeSpan timer;

        private IAuthenticationService authenticationService;
        private bool _isResendVisible;
        private bool _isTimeVisible;
        private string _timerCount;
        private string code;
        private string newPassword;
        private ResetPasswordInfo info;

        public ResetPwdVerifyCodeViewModel()
        {
            VerifyCode = new DelegateCommand(VerifyCodeExcute);
            ResendCmd = new DelegateCommand(ResendCmdExcute);
            BackCmd = new DelegateCommand(BackCmdExcute);
        }

        /// <summary>
        /// Takes the employee and mobile number the code was sent for, and starts the resend timer.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            // The key must match the one ResetPwdPageViewModel passes, or info stays unset for
            // resend and verify.
            info = parameters.GetValue<ResetPasswordInfo>(nameof(ResetPasswordInfo));
            // The first code was requested just before navigating here, so the resend wait starts
            // at once.
            StartTimer();
        }

        public DelegateCommand VerifyCode
        {
            get => _verifyCode;
            set { SetProperty(ref _verifyCode, value); }
        }

        public DelegateCommand ResendCmd
        {
            get => _resendCmd;
            set { SetProperty(ref _resendCmd, value); }
        }

        public DelegateCommand BackCmd
        {
            get => _backCmd;
            set { SetProperty(ref _backCmd, value); }
        }

        public bool IsResendVisible
        {
            get => _isResendVisible;
            set { SetProperty(ref _isResendVisible, value); }
        }

        public bool IsTimeVisible
        {
            get => _isTimeVisible;
            set { SetProperty(ref _isTimeVisible, value); }
        }

        public string TimerCount
        {
            get => _timerCount;
            set { SetProperty(ref _timerCount, value); }
        }

        public string Code
        {
            get => code;
            set { SetProperty(ref code, value); }
        }

        /// <summary>
        /// The new password, sent with the code.
        /// </summary>
        public string NewPassword
        {
            get => newPassword;
            set { SetProperty(ref newPassword, value); }
        }

        private async void BackCmdExcute()
        {
            await NavigationService.GoBackAsync();
        }

        private async void ResendCmdExcute()
        {
            // Calling ResetPwdCheckUser again is how a new code is requested; on false the timer
            // is not restarted and resend stays as it was.
            if (!await authenticationService.ResetPwdCheckUser(info))
            {
                await DisplayAlert(AppResources.ErrorMessageTitle, "The code could not be sent.");
                return;
            }
            StartTimer();
        }

        /// <summary>
        /// Sends the code with the new password; a reset counts towards today's resets
        /// (Setting.ResetPwdDate, Setting.ResetPwdCount) and opens the status page.
        /// </summary>
        private async void VerifyCodeExcute()
        {
            // info is changed in place, so the code and password stay set on it for any later
            // call.
            info.OTP = code;
            info.NewPassword = newPassword;
            var result = await authenticationService.ResetPassword(info);
            // A null result or Status false counts as failure; the first error message is shown if
            // one came back, otherwise the fixed text.
            if (result?.Status != true)
            {
                await DisplayAlert(AppResources.ErrorMessageTitle, result?.Errors?.FirstOrDefault()?.Message ?? "The password could not be reset.");
                return;
            }
            var today = DateTime.Today.ToString("yyyy-MM-dd");
            // Stored date today with count 2 becomes 3, which the first page then refuses; a date
            // from an earlier day restarts at 1. The count is written before the date so the
            // comparison still sees the old date.
            Setting.ResetPwdCount = Setting.ResetPwdDate == today ? Setting.ResetPwdCount + 1 : 1;
            Setting.ResetPwdDate = today;
            await NavigationService.NavigateAsync(Screens.ResetPwdStatusPage);
        }

        /// <summary>
        /// Hides resend for INTERVAL after a code is sent.
        /// </summary>
        private void StartTimer()
        {
            IsResendVisible = false;
            IsTimeVisible = true;
            // The text is fixed from INTERVAL (60 seconds, formatted as "60") and is not updated
            // while waiting.
            TimerCount = $"You can ask for a new code in {INTERVAL.TotalSeconds:0} seconds.";
            Device.StartTimer(INTERVAL, () =>
            {
                IsResendVisible = true;
                IsTimeVisible = false;
                // Returning false makes the timer fire once, so each StartTimer call brings the
                // button back a single time.
                return false;
            });
        }
    }
}
