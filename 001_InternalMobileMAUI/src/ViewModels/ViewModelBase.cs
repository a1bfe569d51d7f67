using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Core;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using InternalMobileMAUI.Services;
using Mopups.Services;
using Plugin.Fingerprint;
using Plugin.Fingerprint.Abstractions;
using Prism.Commands;
using Prism.Dialogs;
using Prism.Ioc;
using Prism.Mvvm;
using Prism.Navigation;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
#if ANDROID
using AndroidX.Core.Content;
using Android.Content.PM;
#endif
using GEModels = InternalMobileMAUI.Models;
using PvModels = InternalMobileMAUI.Models.PelreNorEservicesModels;
using Task = System.Threading.Tasks.Task;
namespace InternalMobileMAUI.ViewModels
{
    public partial class ViewModelBase : BindableBase, INavigationAware, IDestructible
    {
        #region Command
        private DelegateCommand _OpenNotificationPageCommand;
        public DelegateCommand OpenNotificationPageCommand
        {
            get { return _OpenNotificationPageCommand; }
            set { _OpenNotificationPageCommand = value; }
        }
        private DelegateCommand async_LogoutCommand;
        public DelegateCommand LogoutCommand
        {
            get { return async_LogoutCommand; }
            set { async_LogoutCommand = value; }
        }
        private DelegateCommand async_SettingsCmd;
        public DelegateCommand SettingsCmd
        {
            get { return async_SettingsCmd; }
            set { async_SettingsCmd = value; }
        }
        private DelegateCommand async_HidePopupCommand;
        public DelegateCommand HidePopupCommand
        {
            get { return async_HidePopupCommand; }
            set { async_HidePopupCommand = value; }
        }
        private DelegateCommand async_ShowMenuCommand;
        public DelegateCommand ShowMenuCommand
        {
            get { return async_ShowMenuCommand; }
            set { async_ShowMenuCommand = value; }
        }
        private DelegateCommand<string> _SelectMenuCommand;
        public DelegateCommand<string> SelectMenuCommand
        {
            get { return _SelectMenuCommand; }
            set { _SelectMenuCommand = value; }
        }
        private DelegateCommand _closeCommand;
        private DelegateCommand _attndnceDprturCmd;
        private DelegateCommand _pickFileCommand;
        private DelegateCommand<AttRecord> _removeAttachmentCommand;
        private DelegateCommand<AttRecord> _viewAttachmentCommand;
        public DelegateCommand CloseCommand
        {
            get { return _closeCommand; }
        }
        public DelegateCommand AttndnceDprturCmd
        {
            get { return _attndnceDprturCmd; }
        }
        public DelegateCommand PickFileCommand
        {
            get { return _pickFileCommand; }
        }
        public DelegateCommand<AttRecord> RemoveAttachmentCommand
        {
            get { return _removeAttachmentCommand; }
        }
        public DelegateCommand<AttRecord> ViewAttachmentCommand
        {
            get { return _viewAttachmentCommand; }
        }
        /// <summary>
        /// Goes back from the page, as CloseCommand does.
        /// </summary>
        public DelegateCommand GoBackCommand
        {
            get { return _closeCommand; }
        }
        #endregion
        private static string requestedBy;
        public const int PageSize = 20;
        private string _title;
        private bool _isBusy;
        public bool CanNavigate;
        private List<PvModels.Attachment> attachments = new();
        private ObservableCollection<AttRecord> attachmentsList = new();
        private string selectedMenu;
        private bool loadingIndicator;
        #region Constructor
        /// <summary>
        /// For the view models that declare their services as fields: the navigation and dialog
        /// services, and every unset field whose type is a registered service, come from the container.
        /// </summary>
        protected ViewModelBase()
        {
            var container = ContainerLocator.Container;
            NavigationService = container.Resolve<INavigationService>();
            DialogService = container.Resolve<IDialogService>();
            for (var type = GetType(); type != typeof(ViewModelBase); type = type.BaseType)
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (field.GetValue(this) == null && ((IContainerRegistry)container).IsRegistered(field.FieldType))
                        field.SetValue(this, container.Resolve(field.FieldType));
            CreateCommands();
        }
        public ViewModelBase(INavigationService navigationService)
        {
            NavigationService = navigationService;
            CreateCommands();
        }
        public ViewModelBase(INavigationService navigationService, IDialogService dialogService)
        {
            NavigationService = navigationService;
            DialogService = dialogService;
            CreateCommands();
        }
        private void CreateCommands()
        {
            OpenNotificationPageCommand = new DelegateCommand(OpenNotificationPageCommandExcute);
            LogoutCommand = new DelegateCommand(LogoutCommandExcute);
            SettingsCmd = new DelegateCommand(SettingsCmdExcute);
            HidePopupCommand = new DelegateCommand(HidePopupCommandExcute);
            ShowMenuCommand = new DelegateCommand(ShowMenuCommandExcute);
            SelectMenuCommand = new DelegateCommand<string>(SelectMenuCommandExcute);
            _closeCommand = new DelegateCommand(async () => await NavigationService.GoBackAsync());
            _attndnceDprturCmd = new DelegateCommand(AttndnceDprturCmdExcute);
            _pickFileCommand = new DelegateCommand(PickFileCommandExcute);
            _removeAttachmentCommand = new DelegateCommand<AttRecord>(RemoveAttachmentCommandExcute);
            _viewAttachmentCommand = new DelegateCommand<AttRecord>(ViewAttachmentCommandExcute);
        }
        public virtual void OnNavigatedFrom(INavigationParameters parameters)
        {
        }

        public virtual void OnNavigatedTo(INavigationParameters parameters)
        {
        }
        public virtual void OnNavigatingTo(INavigationParameters parameters)
        {
        }
        public static string RequestedBy { set { requestedBy = value; } }

        /// <summary>
        /// Contains the Title of the View
        /// </summary>
        public string Title
        {
            get => _title;
            set
            {
                _title = value;
                AppData.Title = _title;
                AppData.HasNavigationBar = AppData.Title != "" && AppData.Title != null && AppData.Title != "Dashboard" && AppData.Title != "Login" ? true : false;
            }
        }
        /// <summary>
        /// Check if ViewModel is Busy
        /// </summary>
        public bool IsBusy
        {
            get => _isBusy;
            set { _isBusy = value; RaisePropertyChanged(); RaisePropertyChanged(nameof(IsNotBusy)); }
        }
        /// <summary>
        /// Inverse of IsBusy
        /// </summary>
        public bool IsNotBusy
        {
            get { return !_isBusy; }
        }
        /// <summary>
        /// Navigation Service to push and pop pages
        /// </summary>
        public INavigationService NavigationService { get; private set; }
        /// <summary>
        /// Dialog Service to display Popup
        /// </summary>
        protected IDialogService DialogService { get; private set; }
        public List<PvModels.Attachment> Attachments
        {
            get { return attachments; }
            set { attachments = value; RaisePropertyChanged(); }
        }
        public ObservableCollection<AttRecord> AttachmentsList
        {
            get { return attachmentsList; }
            set { attachmentsList = value; RaisePropertyChanged(); }
        }
        /// <summary>
        /// The menu shown ("Menu"), null when none is.
        /// </summary>
        public string SelectedMenu
        {
            get { return selectedMenu; }
            set { selectedMenu = value; RaisePropertyChanged(); }
        }
        /// <summary>
        /// True while a page shows its loading indicator.
        /// </summary>
        public bool LoadingIndicator
        {
            get { return loadingIndicator; }
            set { loadingIndicator = value; RaisePropertyChanged(); }
        }
        private async void OpenNotificationPageCommandExcute()
        {
            SelectedMenu = null;
            await NavigationService.NavigateAsync("NotificationPage");
        }
        private async void LogoutCommandExcute()
        {
            try
            {
                var result = await DialogService.ShowDialogAsync("ConfirmationPopup", new DialogParameters { { "Message", AppResources.LogoutMessage } });
                var confirmed = result.Result.ToString().ToBoolean();
                if (confirmed)
                {
                    AppData.IsLoggedIn = false;
                    await SecureStorage.Default.SetAsync(ApiKeys.LoginInfoKey, "");
                    MauiProgram.Logout();
                    await NavigationService.NavigateAsync("/" + AppResources.LoginPage);
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
        }
        private async void SettingsCmdExcute()
        {
            SelectedMenu = null;
            await NavigationService.NavigateAsync(Constants.Screens.Settings);
        }
        private async void SelectMenuCommandExcute(string page)
        {
            await NavigationService.NavigateAsync(page);
            SelectedMenu = null;
        }
        private void ShowMenuCommandExcute()
        {
            if (SelectedMenu != null)
                SelectedMenu = null;
            else
                SelectedMenu = "Menu";
        }
        private async void HidePopupCommandExcute()
        {
            await MopupService.Instance.PopAllAsync();
        }
        public async void ShowImage(string imgBase64)
        {
            var result = await DialogService.ShowDialogAsync("ImageViewPopup", new DialogParameters { { "ImageBase64", imgBase64 } });
        }
        public async void HideNotifications()
        {
            await MopupService.Instance.PopAllAsync();
        }
        public virtual void Destroy()
        {
        }
        private static async Task DisplayToast(string message)
        {
            var toast = Toast.Make(message, ToastDuration.Short, 14);
            await toast.Show();
        }
        private async void AttndnceDprturCmdExcute()
        {
            try
            {
                DateTime curDate = AppData.GetServerTime();
                if (AppData.PunchInOutTime != null)
                {
                    string endTime = curDate.ToString("hh:mm:ss tt");
                    string diffTime = (curDate - AppData.PunchInOutTime.ToDateTime()).ToString();
                    var res = await DialogService.ShowDialogAsync("ConfirmationPopup", new DialogParameters { { "Message", $"You are punched at: {AppData.PunchInOutTime}\n {endTime}\nTotal: {diffTime}.Do you want to punch out?" } });
                    if (res.Result.ToString().ToBoolean())
                    {
                        PunchInOut model = new()
                        {
                            PkComAtxnAattdncMastId = null,
                            UidEmpno = AppData.User.EmpNo,
                            StrDpCode = AppData.User.DPCode,
                            StrArea = "IAO",
                            AttnDt = curDate.Date,
                            PunchInTime = AppData.RemovehrsFromdate(AppData.PunchInOutTime),
                            PunchOutTime = endTime,
                            EnitityName = AppData.User.EntityName,
                            CtryCode = AppData.User.CountryCode
                        };

                        AppData.PunchInOutTime = null;
                        var _param = new NavigationParameters() { { "PunchInOut", model } };
                        await NavigationService.NavigateAsync(ApiKeys.RemarksPage, _param);
                    }
                }
                else
                {
                    string startTime = curDate.ToString("hh:mm:ss tt");
                    var pun = new PunchInOut();

                    pun.TodaysPunches = AppData.User.EntityCode == "MISABEX" ? await ApiServices.GetTodaysPunchInOutAsync(AppData.User.EmpNo, curDate.ToString("yyyy-MM-dd"), true) : await ApiServices.GetTodaysPunchInOutAsync(AppData.User.DPCode, curDate.ToString("yyyy-MM-dd"), false);

                    if (AppData.User.IsPunchApprovalReqd == "1" && (pun == null || (pun?.TodaysPunches != null && (pun.TodaysPunches.LastOrDefault()?.PunchOutTime != "" && pun.TodaysPunches.LastOrDefault()?.PunchOutTime != "-"))))
                    {
                        if (AppData.IsFaceReqForPunch)
                        {
                            var res = AppData.User.EnableToSaveGeoLoc ? await DialogService.ShowDialogAsync("ConfirmationPopup", new DialogParameters { { "Message", ApiKeys.GeoLocMessage } }) : new DialogResult();
                            if (!AppData.User.EnableToSaveGeoLoc || res.Result.ToString().ToBoolean())
                            {
                                bool isTaken = await TakePhoto();
                                if (isTaken)
                                {
                                    string LastPunch = (pun?.TodaysPunches != null && pun.TodaysPunches.Count > 0) ? pun.TodaysPunches.LastOrDefault().PunchInTime : "";
                                    if (LastPunch != null && LastPunch.ToDateTime().TimeOfDay.ToString(@"hh\:mm") != DateTime.Now.TimeOfDay.ToString(@"hh\:mm"))
                                        AppData.PunchInOutTime = AppData.RemovehrsFromdate(startTime);
                                    else
                                        DisplayToast("Your previously punched In time is matched with current time\n For Initial Punch-in the Geo location and biometric auth will not be prompted, Kindly Punch-In again in next minute");
                                }
                            }
                        }
                        else
                        {
                            var res = AppData.User.EnableToSaveGeoLoc ? await DialogService.ShowDialogAsync("ConfirmationPopup", new DialogParameters { { "Message", ApiKeys.GeoLocMessage } }) : new DialogResult();
                            if (!AppData.User.EnableToSaveGeoLoc || res.Result.ToString().ToBoolean())
                            {
                                string LastPunch = (pun?.TodaysPunches != null && pun.TodaysPunches.Count > 0) ? pun.TodaysPunches.LastOrDefault().PunchInTime : "";
                                if (LastPunch != null && LastPunch.ToDateTime().TimeOfDay.ToString(@"hh\:mm") != DateTime.Now.TimeOfDay.ToString(@"hh\:mm"))
                                    AppData.PunchInOutTime = AppData.RemovehrsFromdate(startTime);
                                else
                                    DisplayToast("Your previously punched In time is matched with current time\n For Initial Punch-in the Geo location and biometric auth will not be prompted, Kindly Punch-In again in next minute");
                            }
                        }
                    }
                    else
                    {
                        string LastPunch = (pun?.TodaysPunches != null && pun.TodaysPunches.Count > 0) ? pun.TodaysPunches.LastOrDefault().PunchInTime : "";
                        if (LastPunch != null && LastPunch.ToDateTime().TimeOfDay.ToString(@"hh\:mm") != DateTime.Now.TimeOfDay.ToString(@"hh\:mm"))
                            AppData.PunchInOutTime = AppData.RemovehrsFromdate(startTime);
                        else
                            DisplayToast("Your previously punched In time is matched with current time\n Kindly Punch-In again in next minute");
                    }
                    if (AppData.PunchInOutTime != null && AppData.PunchInOutTime != "")
                        await NavigationService.NavigateAsync(ApiKeys.AttDepaturePage);
                }
            }
            catch (Exception ex)
            {
                await DialogService.ShowDialogAsync("AlertPopup", new DialogParameters { { "Message", ex.Message } });
            }
        }
        private async void PickFileCommandExcute()
        {
            try
            {
                if (Attachments?.Count >= 5)
                {
                    await DialogService.ShowDialogAsync("AlertPopup", new DialogParameters { { "Message", "Only 5 No of File can be attached" } });
                    return;
                }
                var fileResult = await FilePicker.Default.PickMultipleAsync();
                if (fileResult != null)
                {
                    string loopBrkRes = "";
                    for (int i = 0; i < fileResult.Count(); i++)
                    {
                        if (Attachments?.Count < 5)
                        {
                            FileResult fileData = fileResult.ToArray()[i];
                            var fileStream = await fileData.OpenReadAsync();
                            double fLength = fileStream.Length / 1048576d;
                            string contentType = fileData.ContentType;
                            if (fLength <= 8)
                            {
                                string extn = Path.GetExtension(fileData.FileName).ToLower();
                                if (extn == ".pdf" || extn == ".doc" || extn == ".docx" || extn == ".txt" || extn == ".csv" || extn == ".xlsx" || extn == ".jpeg" || extn == ".jpg" || extn == ".png")
                                {
                                    var buffer = new MemoryStream();
                                    await fileStream.CopyToAsync(buffer);
                                    string base64 = Convert.ToBase64String(buffer.ToArray());
                                    if (!base64.Contains("data:"))
                                        base64 = "data:" + contentType + ";base64," + base64;
                                    PvModels.Attachment attachment = new()
                                    {
                                        AttShowid = "PvAttchment",
                                        FileName = fileData.FileName,
                                        FileType = extn,
                                        ImgName = base64,
                                    };
                                    Attachments.Add(attachment);
                                    AttachmentsList.Add(new AttRecord
                                    {
                                        FileName = attachment.FileName,
                                        FileType = attachment.FileType,
                                        ImgBase64 = attachment.ImgName.StartsWith("data") ? convertBase64(attachment.ImgName) : attachment.ImgName
                                    });
                                }
                                else
                                    loopBrkRes += $"{fileData.FileName} type not supported and";
                            }
                            else
                                loopBrkRes += $"{fileData.FileName} exceded 8MB and";
                        }
                        else
                        {
                            loopBrkRes = "Only 5 No of File can be attached";
                            break;
                        }
                    }
                    if (loopBrkRes != "")
                    {
                        if (loopBrkRes.EndsWith(" and"))
                            loopBrkRes = loopBrkRes.Substring(0, loopBrkRes.Length - 4);
                        await DialogService.ShowDialogAsync("AlertPopup", new DialogParameters { { "Message", loopBrkRes } });
                    }
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(AttachmentsList)));
                }
            }
            catch (System.Exception Ex)
            {
                await DialogService.ShowDialogAsync("AlertPopup", new DialogParameters { { "Message", Ex.Message } });
            }
        }
        private async void RemoveAttachmentCommandExcute(AttRecord item)
        {
            var result = await DialogService.ShowDialogAsync("ConfirmationPopup", new DialogParameters { { "Message", AppResources.DeleteMessage } });
            var confirmed = result.Result.ToString().ToBoolean();
            if (confirmed)
            {
                Attachments.RemoveAll(x => convertBase64(x.ImgName) == item.ImgBase64);
                AttachmentsList.Remove(item);
            }
        }
        private async void ViewAttachmentCommandExcute(AttRecord item)
        {
            ShowImage(item.ImgBase64);
        }
        private async Task<bool> BioMetricAuthentication()
        {
            try
            {
                var availability = await CrossFingerprint.Current.GetAvailabilityAsync();
                if (availability != FingerprintAvailability.Available)
                {
                    await NavigationService.NavigateAsync("SelfieCameraCapture");
                }
                else
                {
                    var request = new AuthenticationRequestConfiguration("Authenticate using your Touch ID or Face ID for faster identification", "Place your finger on the fingerprint scanner");
                    var result = await CrossFingerprint.Current.AuthenticateAsync(request);
                    if (result.Authenticated)
                    {
                        return true;
                    }
                    else
                    {
                        switch (result.Status)
                        {
                            case FingerprintAuthenticationResultStatus.Canceled:
                                await NavigationService.NavigateAsync("SelfieCameraCapture");
                                break;
                            case FingerprintAuthenticationResultStatus.Failed:
                                await DialogService.ShowDialogAsync("AlertPopup", new DialogParameters { { "Message", result.ErrorMessage } });
                                break;
                            case FingerprintAuthenticationResultStatus.TooManyAttempts:
                            case FingerprintAuthenticationResultStatus.UnknownError:
                                await DialogService.ShowDialogAsync("AlertPopup", new DialogParameters { { "Message", "Too many attempts.Please try again later." } });
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                await DialogService.ShowDialogAsync("AlertPopup", new DialogParameters { { "Message", ex.Message } });
            }
            return false;
        }
        private async Task<bool> TakePhoto()
        {
            try
            {
#if ANDROID
                if (DeviceInfo.Platform == DevicePlatform.Android)
                {
                    var activity = Platform.CurrentActivity;
                    if (ContextCompat.CheckSelfPermission(activity, Android.Manifest.Permission.Camera) == Permission.Granted)
                    {
                        await NavigationService.NavigateAsync("SelfieCameraCapture");
                        return false;
                    }
                    else if (ContextCompat.CheckSelfPermission(activity, Android.Manifest.Permission.Camera) == Permission.Denied)
                    {
                        return await BioMetricAuthentication();
                    }

                    var status = await Permissions.CheckStatusAsync<Permissions.Camera>();
                    if (status != PermissionStatus.Granted)
                    {
                        status = await Permissions.RequestAsync<Permissions.Camera>();
                        if (status == PermissionStatus.Granted)
                        {
                            await NavigationService.NavigateAsync("SelfieCameraCapture");

                            return false;
                        }
                        if (status == PermissionStatus.Denied)
                        {
                            return await BioMetricAuthentication();
                        }
                    }
                    else
                        await NavigationService.NavigateAsync("SelfieCameraCapture");
                }
                else
#endif
                    await NavigationService.NavigateAsync("SelfieCameraCapture");

                return false;
            }
            catch (Exception ex)
            {
                await DialogService.ShowDialogAsync("AlertPopup", new DialogParameters { { "Message", ex.Message } });
                return false;
            }
        }
        #endregion

        #region Helpers
        /// <summary>
        /// The base64 text of a "data:...;base64," string; other text as it is.
        /// </summary>
        private static string convertBase64(string base64)
        {
            return base64?[(base64.IndexOf(',') + 1)..];
        }
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            RaisePropertyChanged(propertyName);
        }
        /// <summary>
        /// Runs the work with the page busy; an error is shown as an alert.
        /// </summary>
        public async Task ExecuteWithLoader(Func<Task> action)
        {
            IsBusy = true;
            try
            {
                await action();
            }
            catch (Exception ex)
            {
                await DisplayAlert(AppResources.ErrorMessageTitle, ex.Message);
            }
            finally
            {
                IsBusy = false;
            }
        }
        public Task ExecuteWithLoader(Action action)
        {
            return ExecuteWithLoader(() => { action(); return Task.CompletedTask; });
        }
        /// <summary>
        /// Shows an alert on the page on top.
        /// </summary>
        public Task DisplayAlert(string title, string message, string ok = null)
        {
            return Application.Current.Windows[0].Page.DisplayAlert(title, message, ok ?? AppResources.Ok);
        }
        /// <summary>
        /// Shows the message of a result, titled as a success or an error.
        /// </summary>
        public Task DisplayMessageResult<T>(ResultMessage<T> result)
        {
            return DisplayAlert(result.IsSuccess ? AppResources.SuccessMessageTitle : AppResources.ErrorMessageTitle, result.Message);
        }
        public Task ShowSucceededMessage()
        {
            return DisplayAlert(null, AppResources.SuccessMessageTitle);
        }
        public Task ShowFailedMessage(string message)
        {
            return DisplayAlert(AppResources.ErrorMessageTitle, message ?? AppResources.OpreationFail);
        }
        public Task AlertSuccessMessage(string message)
        {
            return DisplayAlert(AppResources.SuccessMessageTitle, message);
        }
        /// <summary>
        /// Opens a route of AppRoutes (a page name, with an optional query) from this page.
        /// </summary>
        public Task<INavigationResult> ShellGoToAsync(string route, GoToOptions options = null)
        {
            return NavigationService.NavigateAsync(route);
        }
        /// <summary>
        /// Starts over on the home page.
        /// </summary>
        public Task<INavigationResult> GotoMainPage()
        {
            return NavigationService.NavigateAsync("/" + Constants.Screens.HomePage);
        }
        /// <summary>
        /// The page the app shows, on which alerts appear.
        /// </summary>
        public Page Current => Application.Current.Windows[0].Page;
        /// <summary>
        /// Whether the user may leave the page with the back button.
        /// </summary>
        public bool CanGoBack { get; set; } = true;
        /// <summary>
        /// Asks the message's question (or tells it, when it has no cancel text) and runs its Submit on OK.
        /// </summary>
        public async Task CreateServicesRequestMessage(PvModels.ServicesRequestMessage message)
        {
            var parameters = new DialogParameters { { "Message", message.Content }, { "Ok", message.AcceptButtonText }, { "Cancel", message.CancelButtonText } };
            var result = await DialogService.ShowDialogAsync(message.CancelButtonText == null ? "AlertPopup" : "ConfirmationPopup", parameters);
            if (result.Result == ButtonResult.OK)
                message.Submit?.Invoke();
        }
        #endregion
    }
}
