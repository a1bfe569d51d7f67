/*
 * Drives the sign-in screen: bound properties hold the credentials and the password-visibility
 * state, and commands created in the constructor handle sign-in, the visibility toggle, password
 * reset and clearing the fields. LoginClicked gets a token and then asks whether a one-time code
 * is required. Without one, SignedIn runs at once. With one, it stores a code request in
 * App.OTPMsgLogin and opens the verification page modally, and OnNavigatedTo calls SignedIn once
 * Setting.IsVerified is true. SignedIn registers the device with its messaging token and
 * subscribes to token changes. Push notifications received while this view model exists open a
 * message page or the reset page.
 */
using System;
using System.Diagnostics;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using Plugin.Firebase.CloudMessaging;
using Plugin.Firebase.CloudMessaging.EventArgs;
using InternalMobileMAUI.Constants;
using InternalMobileMAUI.Extensions;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.Notification;
using InternalMobileMAUI.Services;
using InternalMobileMAUI.Settings;
using InternalMobileMAUI.Views.WizardGuide;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Mopups.Services;
using Firebase.Database;

namespace InternalMobileMAUI.ViewModels
{
    public class LoginPageViewModel : ViewModelBase, IInitialize
    {
        #region - Fields -
        private readonly IAuthenticationService _authenticationService;
        private readonly IVerificationCodeService _verificationCodeService;
        private readonly IPageDialogService _dialogService;
        /// <summary>
        /// _deviceId is set in SignedIn and read again by TokenRefreshed, so a refreshed token is
        /// sent with the same device id that was registered at sign-in.
        /// </summary>
        String _firebaseToken, _deviceId;

        private readonly string _firebaseUrl;
        private readonly FirebaseClient _firebaseClient;
        bool _SubmitEnabled;
        /// <summary>
        /// isPwd starts true (set in the constructor) and is flipped only by CmdShowPwdClicked,
        /// which also swaps the icon and colour.
        /// </summary>
        private bool isPwd, isRememberMe, isRememberMeVisible;
        private string userName, password, showPwdIcon, showPwdColor;
        private DelegateCommand loginCommand, cmdShowPwd, resetPwdCmd, clearLoginInfoCmd;

        #endregion

        #region - Constructor -
        public LoginPageViewModel()
        {
            LoginCommand = new DelegateCommand(LoginClicked);
            CmdShowPwd = new DelegateCommand(CmdShowPwdClicked);
            ResetPwdCmd = new DelegateCommand(ResetPwdCmdClicked);
            ClearLoginInfoCmd = new DelegateCommand(ClearLoginInfoClicked);
            IsPwd = true;
            // The handler is attached to the shared plugin instance as soon as the view model is
            // built, so notifications reach it even before anyone signs in.
            CrossFirebaseCloudMessaging.Current.NotificationReceived += OnNotificationRecieved;
        }
        #endregion

        #region - Initialize -

        /// <summary>
        /// Nothing is read on arrival; results from the verification page come back through
        /// OnNavigatedTo instead.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
        }
        #endregion

        #region Push Notification callbacks

        /// <summary>
        /// Fires only after SignedIn has subscribed, and pairs the new token with Setting.UserPV
        /// and the device id chosen there.
        /// </summary>
        private async void TokenRefreshed(object sender, FCMTokenChangedEventArgs e)
        {
            // Update device token
            var result = await _authenticationService.SetFirebaseToken(new UserDevice(Setting.UserPV, _deviceId, e.Token));
        }
        #endregion

        #region - Public properties -
        /// <summary>
        /// Each setter stores the value and raises change notification so bound views update.
        /// </summary>
        public bool SubmitEnabled { get => _SubmitEnabled; set { _SubmitEnabled = value; RaisePropertyChanged(); } }
        public bool IsPwd { get => isPwd; set { isPwd = value; RaisePropertyChanged(); } }
        public bool IsRememberMe { get => isRememberMe; set { isRememberMe = value; RaisePropertyChanged(); } }
        public bool IsRememberMeVisible { get => isRememberMeVisible; set { isRememberMeVisible = value; RaisePropertyChanged(); } }
        public string UserName { get => userName; set { userName = value; RaisePropertyChanged(); } }
        public string Password { get => password; set { password = value; RaisePropertyChanged(); } }
        public string ShowPwdIcon { get => showPwdIcon; set { showPwdIcon = value; RaisePropertyChanged(); } }
        public string ShowPwdColor { get => showPwdColor; set { showPwdColor = value; RaisePropertyChanged(); } }
        #endregion

        #region - Command -

        public DelegateCommand LoginCommand { get => loginCommand; set { loginCommand = value; RaisePropertyChanged(); } }
        public DelegateCommand CmdShowPwd { get => cmdShowPwd; set { cmdShowPwd = value; RaisePropertyChanged(); } }
        public DelegateCommand ResetPwdCmd { get => resetPwdCmd; set { resetPwdCmd = value; RaisePropertyChanged(); } }
        public DelegateCommand ClearLoginInfoCmd { get => clearLoginInfoCmd; set { clearLoginInfoCmd = value; RaisePropertyChanged(); } }
        
        /// <summary>
        /// Signs in with the employee number and password: the token (the service stores it), then,
        /// when the gateway asks for it, the code sent to the user's mobile (VerificationCodePage,
        /// which comes back to OnNavigatedTo), then SignedIn. The loading indicator is cleared in
        /// finally, so it turns off whether sign-in goes on or the error alert is shown.
        /// </summary>
        private async void LoginClicked()
        {
            LoadingIndicator = true;

            try
            {
                // A refused pair gives a failed result.
                if (!await _authenticationService.Token(userName, password))
                {
                    await _dialogService.DisplayAlertAsync("Error", "The employee number or password is incorrect.", "OK");
                    return;
                }
                // A null response or null Data counts as false, so the code step is skipped unless
                // Data is exactly true; the answer is kept in Setting.UseOTP.
                Setting.UseOTP = (await MauiProgram.vCntrl.IsUseOTP())?.Data == true;
                if (!Setting.UseOTP)
                {
                    await SignedIn();
                    return;
                }
                // If user info comes back null, mobile is null, and it still goes into both the
                // code request and the navigation parameter.
                var mobile = (await _authenticationService.GetUserInfo())?.MobileNo;
                // Cleared before the code page opens so that OnNavigatedTo cannot continue sign-in
                // on a flag left over from an earlier verification.
                Setting.IsVerified = false;
                // The full request goes in the static App.OTPMsgLogin; only the phone number
                // travels as a navigation parameter.
                App.OTPMsgLogin = new OTPMessage { Message = "Your sign-in code", OTP = new OTP { App = "InternalApp", Service = "Login", MobileNum = mobile, CodeSize = 4, CreatedTime = DateTime.Now } };
                await NavigationService
                     .NavigateAsync(Screens.VerificationCode, new NavigationParameters()
                        .AddIfAbsent("PhoneNumber", mobile),
                        useModalNavigation: true);
            }
            catch (Exception ex)
            {
                // Catches a failure from any step, including the token call, the code check and
                // navigation, and shows the exception's message.
                await _dialogService.DisplayAlertAsync("Error", $"Signing in failed, please try again. Message: {ex.Message}", "OK");
            }
            finally
            {
                LoadingIndicator = false;
            }
        }

        /// <summary>
        /// Back from VerificationCodePage with the code confirmed, sign-in goes on.
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            // Both tests must pass: the parameter must carry the UserInfo key and the code must be
            // confirmed. Otherwise the user stays on the login page.
            if (parameters.ContainsKey(nameof(Setting.UserInfo)) && Setting.IsVerified)
                await SignedIn();
        }

        /// <summary>
        /// Stores the user's info (the start and App.OnResume read it), registers this device with
        /// its messaging token, opens the Home page and, on first use, the guide.
        /// </summary>
        private async Task SignedIn()
        {
            // Runs before the device registration below, which is built from Setting.UserPV.
            await _authenticationService.UpdateUserInfo();
            // ??= creates an id only when none is stored. The "N" format gives 32 hex digits with
            // no hyphens, and the stored id is reused on later sign-ins while the setting keeps
            // it.
            _deviceId = Setting.PrimaryDeviceId ??= Guid.NewGuid().ToString("N");
            _firebaseToken = await CrossFirebaseCloudMessaging.Current.GetTokenAsync();
            await _authenticationService.CheckAddUserDevice(new UserDevice(Setting.UserPV, _deviceId, _firebaseToken));
            // Subscribed only after registration succeeds, so every later token is reported under
            // the device id just registered.
            CrossFirebaseCloudMessaging.Current.TokenChanged += TokenRefreshed;
            // The leading "/" makes Prism navigate absolutely, which replaces the stack so Back
            // does not return to the login page.
            await NavigationService.NavigateAsync("/" + Screens.HomePage);
            if (Setting.IsEnabledWizard)
            {
                // The flag is cleared before the popup is pushed, so the guide appears only once
                // even if the push fails.
                Setting.IsEnabledWizard = false;
                await MopupService.Instance.PushAsync(new WizardView());
            }
        }
        /// <summary>
        /// Each call flips between masked and shown, for example masked (IsPwd true) becomes IsPwd
        /// false with visibility.png and DimGray.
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
                // The same userName value is passed under both the "userName" and "email" keys.
                await NavigationService
                     .NavigateAsync(Screens.ResetPwdPage, new NavigationParameters()
                        .AddIfAbsent("userName", userName)
                        .AddIfAbsent("email", userName),
                        useModalNavigation: true);
            }
            catch (Exception ex)
            {
                // Errors are shown through App.Current.MainPage rather than through the dialog
                // service used elsewhere.
                await App.Current.MainPage.DisplayAlert("Error", ex.Message, "OK");
            }
        }

        private async void ClearLoginInfoClicked()
        {
            // The setters raise change notification, so the bound entry fields empty too.
            UserName = "";
            Password = "";
        }
        #endregion
        #region - Private Methods -

        /// <summary>
        /// A "my_message" entry in the data opens MessagePage modally. Any other notification opens
        /// ResetPwdPage non-modally. Neither navigation is awaited.
        /// </summary>
        private void OnNotificationRecieved(object sender, FCMNotificationReceivedEventArgs e)
        {
            Debug.WriteLine("Notification Recieved");
            // Push Notification Data 
            if (e.Notification?.Data != null && e.Notification.Data.ContainsKey("my_message"))
            {
                // The value is converted with ToString; MessagePageViewModel then reads it as
                // either an id or plain text.
                String message = e.Notification.Data["my_message"].ToString();
                NavigationService
                     .NavigateAsync("MessagePage", new NavigationParameters()
                        .AddIfAbsent("msg", message),
                        useModalNavigation: true);
            }
            else
            {
                NavigationService
                     .NavigateAsync(Screens.ResetPwdPage, new NavigationParameters()
                        .AddIfAbsent("email", userName));
            }
        }
        /// <summary>
        /// Asks for notification permission on every platform, location on Android, iOS and Mac
        /// Catalyst, and storage write on Android and Mac Catalyst. Each request is awaited before
        /// the next one starts.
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
