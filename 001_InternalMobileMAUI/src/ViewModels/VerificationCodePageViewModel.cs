using InternalMobileMAUI.Models;
using InternalMobileMAUI.Services;
using Prism.Commands;
using Prism.Navigation;

namespace InternalMobileMAUI.ViewModels
{
    public partial class VerificationCodePageViewModel : ViewModelBase, IInitialize
    {
        #region Navigation Paramaters
        /// <summary>
        /// Stored for later: verification reads "PhoneNumber" and "RegisterNav" from these
        /// parameters.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            this.parameters = parameters;
        }
        #endregion


        #region Propertie


        public string Code
        {
            set { SetProperty(ref code, value); }
        }

        public bool ResendIsEnable
        {
            set { SetProperty(ref resendIsEnable, value); }
        }

        public bool TimerIsVisible
        {
            set { SetProperty(ref timerIsVisible, value); }
        }

        public bool VerifyIsEnable
        {
            set { SetProperty(ref verifyIsEnable, value); }
        }


        public string TimerCount
        {
            set { SetProperty(ref timerCount, value); }
        }
        #endregion


        #region Command
        private INavigationParameters parameters;
        /// <summary>
        /// The countdown advances once per second.
        /// </summary>
        private readonly TimeSpan INTERVAL = TimeSpan.FromSeconds(1);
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
            set { verifyCode = value; }
        }
        public DelegateCommand SendCode
        {
            set { sendCode = value; }
        }

        private async void SendCodeClicked()
        {
            // The three callbacks handle a service reply, a failed call and hiding the loader.
            // Every path except a confirmed send leaves resend enabled so the user can try again.
            var result = await service.GetVerificationCode((message) =>
            {
                // Action for success
                if (message == null)
                    return;
                if (message.Success)
                {
                    if (message.Data.Status)
                    {
                        // Resend stays off for 60 seconds. Device.StartTimer keeps firing every
                        // INTERVAL while UpdateTimer returns true, so that is about 60 ticks.
                        _delaytime = TimeSpan.FromSeconds(60);
                        ResendIsEnable = false;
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
            // A null phone number is sent as an empty string.
            var result = await service.VerificationCode(this.parameters["PhoneNumber"]?.ToString() ?? "", code, (message) =>
            {
                // Action for success
                if (message == null)
                    return;
                if (message.Success)
                {
                    DisplayAlert(AppResources.SuccessMessageTitle, message.Error.Message, "Ok");
                    // Any value that parses as a bool, true or false, leads to the map page. Only
                    // a missing or unparseable value leads to the profile page.
                    if (this.parameters["RegisterNav"] != null && bool.TryParse(this.parameters["RegisterNav"].ToString(), out bool result))
                    {
                        // The callback is synchronous, so the navigation task is discarded instead
                        // of awaited.
                        _ = NavigationService.NavigateAsync("/GoogleMapPage");
                    }
                    else
                    {
                        var pagePrm = new NavigationParameters();
                        // The key is the text "UserInfo", which comes from the interface member
                        // name.
                        pagePrm.Add(nameof(IUserInfoService.UserInfo), message.Data);
                        _ = NavigationService.NavigateAsync("/NavigationPage/ProfilePage", pagePrm);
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
        #endregion
    }
}
