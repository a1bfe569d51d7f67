using System;
using System.Diagnostics;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using Plugin.Firebase.CloudMessaging;
using Plugin.Firebase.CloudMessaging.EventArgs;
using InternalMobileMAUI.Services;
using Newtonsoft.Json;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Plugin.Fingerprint.Abstractions;
using Firebase.Database;

namespace InternalMobileMAUI.ViewModels
{
    /// <summary>
    /// View model for the login screen. Initialize takes no parameters, so the page behaves the
    /// same however it is opened.
    /// </summary>
    public class LoginPageViewModel : ViewModelBase, IInitialize
    {
        #region - Fields -
        private readonly IAuthenticationService _authenticationService;
        private readonly IVerificationCodeService _verificationCodeService;
        String _firebaseToken, _deviceId;

        private readonly string _firebaseUrl;
        private readonly FirebaseClient _firebaseClient;
        bool _SubmitEnabled;
        private bool isPwd, isRememberMe, isRememberMeVisible;
        private string userName, password, showPwdIcon, showPwdColor;
        private DelegateCommand loginCommand, cmdShowPwd, resetPwdCmd, clearLoginInfoCmd;

        #endregion

        #region - Initialize -

        public void Initialize(INavigationParameters parameters)
        {
        }
        #endregion

        #region Push Notification callbacks

        /// <summary>
        /// Reports the new messaging token under the stored device id. The service result is not
        /// read.
        /// </summary>
        private async void TokenRefreshed(object sender, FCMTokenChangedEventArgs e)
        {
            // Update device token
            var result = await _verificationCodeService.UpdatePushNotificationToken(_deviceId, e.Token);
        }
        #endregion

        #region - Public properties -
        /// <summary>
        /// Properties here are write-only. Each setter stores the value and raises change
        /// notification so bound views update.
        /// </summary>
        public bool SubmitEnabled { set { _SubmitEnabled = value; RaisePropertyChanged(); } }
        public bool IsPwd { set { isPwd = value; RaisePropertyChanged(); } }
        public bool IsRememberMe { set { isRememberMe = value; RaisePropertyChanged(); } }
        public bool IsRememberMeVisible { set { isRememberMeVisible = value; RaisePropertyChanged(); } }
        public string UserName { set { userName = value; RaisePropertyChanged(); } }
        public string Password { set { password = value; RaisePropertyChanged(); } }
        public string ShowPwdIcon { set { showPwdIcon = value; RaisePropertyChanged(); } }
        public string ShowPwdColor { set { showPwdColor = value; RaisePropertyChanged(); } }
        #endregion

        #region - Command -

        public DelegateCommand LoginCommand { set { loginCommand = value; RaisePropertyChanged(); } }
        public DelegateCommand CmdShowPwd { set { cmdShowPwd = value; RaisePropertyChanged(); } }
        public DelegateCommand ResetPwdCmd { set { resetPwdCmd = value; RaisePropertyChanged(); } }
        public DelegateCommand ClearLoginInfoCmd { set { clearLoginInfoCmd = value; RaisePropertyChanged(); } }
        
        /// <summary>
        /// The loading indicator is cleared in finally, so it turns off whether navigation succeeds
        /// or the error alert is shown.
        /// </summary>
        private async void LoginClicked()
        {
            LoadingIndicator = true;

            try
            {
                // The "msg" value is fixed non-numeric text, so MessagePage shows it as text
                // rather than as an ID.
                await NavigationService
                     .NavigateAsync("MessagePage", new NavigationParameters()
                        .AddIfAbsent("msg", "目前沒有推送通知"),
                        useModalNavigation: true);
            }
            catch (Exception ex)
            {
                await _dialogService.DisplayAlertAsync("错误", $"验证过程发生异常, 请再一次尝试, 讯息:{ex.Message}", "确定");
            }
            finally
            {
                LoadingIndicator = false;
            }
        }
        /// <summary>
        /// Toggles on the backing field. Icon and color follow the new state: true gives "hide.png"
        /// in Blue, false gives "visibility.png" in DimGray.
        /// </summary>
        private void CmdShowPwdClicked()
        {
            if (isPwd)
            {
                IsPwd = false;
                ShowPwdIcon = "visibility.png";
                ShowPwdColor = "DimGray";
            }
            else
            {
                IsPwd = true;
                ShowPwdIcon = "hide.png";
                ShowPwdColor = "Blue";
            }
        }

        private async void ResetPwdCmdClicked()
        {
            try
            {
                // A blank page is pushed modally first, so ResetPasswordPage opens above it.
                await App.Current.MainPage.Navigation.PushModalAsync(new ContentPage());
                // Both "userName" and "email" carry the entered user name.
                await NavigationService
                     .NavigateAsync("ResetPasswordPage", new NavigationParameters()
                        .AddIfAbsent("userName", userName)
                        .AddIfAbsent("email", userName),
                        useModalNavigation: true);
            }
            catch (Exception ex)
            {
                await App.Current.MainPage.DisplayAlert("错误", ex.Message, "确定");
            }
        }

        /// <summary>
        /// Clears through the properties so bound entry fields are notified.
        /// </summary>
        private async void ClearLoginInfoClicked()
        {
            UserName = "";
            Password = "";
        }
        #endregion
        #region - Private Methods -

        /// <summary>
        /// A "my_message" entry in the data opens MessagePage modally. Any other notification opens
        /// ResetPasswordPage non-modally. Neither navigation is awaited.
        /// </summary>
        private void OnNotificationRecieved(object sender, FCMNotificationReceivedEventArgs e)
        {
            Debug.WriteLine("Notification Recieved");
            // Push Notification Data 
            if (e.Notification?.Data != null && e.Notification.Data.ContainsKey("my_message"))
            {
                String tid = e.Notification.Data["my_message"].ToString();
                NavigationService
                     .NavigateAsync("MessagePage", new NavigationParameters()
                        .AddIfAbsent("msg", tid),
                        useModalNavigation: true);
            }
            else
            {
                NavigationService
                     .NavigateAsync("ResetPasswordPage", new NavigationParameters()
                        .AddIfAbsent("email", userName));
            }
        }
        /// <summary>
        /// Requests run one after another, so each prompt follows the previous one. Notification
        /// permission is requested on every platform. The returned statuses are not checked.
        /// </summary>
        private async void CheckOSPermissions()
        {
            var status = await Permissions.RequestAsync<Permissions.PostNotifications>();

            if (OperatingSystem.IsAndroid() || OperatingSystem.IsIOS() || OperatingSystem.IsMacCatalyst())
            {
                var locStatus = await Permissions.RequestAsync<Permissions.LocationWhenInUse>();
            }
            if (OperatingSystem.IsAndroid() || OperatingSystem.IsMacCatalyst())
            {
                var rwStat = await Permissions.RequestAsync<Permissions.StorageWrite>();
            }
        }
        #endregion
    }
}
