using InternalMobileMAUI.Models;
using InternalMobileMAUI.Services;
using Prism.Commands;
using Prism.Navigation;
using System.Security.Cryptography;

namespace InternalMobileMAUI.ViewModels
{
    /// <summary>
    /// Screen for entering the code sent to the employee, with verify, resend and back commands.
    /// </summary>
    public class ResetPwdVerifyCodeViewModel : ViewModelBase
    {
        private DelegateCommand _verifyCode;
        private DelegateCommand _resendCmd;
        private DelegateCommand _backCmd;
        /// <summary>
        /// This is the same one-minute span as on the reset page. INTERVAL stays fixed at 0:01:00,
        /// while _delaytime is writable.
        /// </summary>
        private readonly TimeSpan INTERVAL = new TimeSpan(0, 1, 0);
        private TimeSpan _delaytime = new TimeSpan(0, 1, 0);
        /// <summary>
        /// This holds a TimeSpan. It is separate from _timerCount, which holds text.
        /// </summary>
        private TimeSpan timer;

        private IAuthenticationService authenticationService;
        private bool _isResendVisible;
        private bool _isTimeVisible;
        private string _timerCount;
        private string code;

        public DelegateCommand VerifyCode
        {
            set { SetProperty(ref _verifyCode, value); }
        }

        public DelegateCommand ResendCmd
        {
            set { SetProperty(ref _resendCmd, value); }
        }

        public DelegateCommand BackCmd
        {
            set { SetProperty(ref _backCmd, value); }
        }

        public bool IsResendVisible
        {
            set { SetProperty(ref _isResendVisible, value); }
        }

        public bool IsTimeVisible
        {
            set { SetProperty(ref _isTimeVisible, value); }
        }

        public string TimerCount
        {
            set { SetProperty(ref _timerCount, value); }
        }

        public string Code
        {
            set { SetProperty(ref code, value); }
        }

        /// <summary>
        /// These handlers are async void. A DelegateCommand does not await them, so exceptions
        /// after the first await are not returned to the command.
        /// </summary>
        private async void BackCmdExcute()
        {
        }

        private async void ResendCmdExcute()
        {
        }

        private async void VerifyCodeExcute()
        {
        }
    }
}
