/*
 * Drives the home dashboard. Initialize starts GetData, which first checks that the server answers
 * and then loads requests, tasks, presence-and-leave items, Zentelin actions, Ta3amim and the
 * unread count into bindable collections and flags. A separate main-thread block builds the
 * commands, reads colors from resources, opens a stored notification, hooks the Firebase token
 * event and asks for notification permission. The commands then refresh single lists, open detail
 * pages with NavigationParameters, or approve and refuse presence-and-leave items after a
 * confirmation dialog. Every refresh shares the one IsRefreshing flag, and loading is shown by
 * toggling LoadingIndicator.
 */
using InternalMobileMAUI.Constants;
using InternalMobileMAUI.Helpers;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using InternalMobileMAUI.Services;
using InternalMobileMAUI.ViewModels;
using InternalMobileMAUI.Views;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Plugin.Firebase.CloudMessaging;
using Plugin.Firebase.CloudMessaging.EventArgs;
using Prism.AppModel;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace InternalMobileMAUI.ViewModels
{
    public partial class HomePageViewModel : ViewModelBase, IInitialize, IApplicationLifecycleAware
    {
        #region Bindable Commands
        /// <summary>
        /// These command properties have plain setters and are assigned only in InitCommands, which
        /// then announces every property changed. Until Initialize reaches its main-thread block,
        /// they are null.
        /// </summary>
        public DelegateCommand<string> ServiceCommand { get; set; }
        public DelegateCommand PageRefreshCmd { get; set; }
        public DelegateCommand<UserRequestModel> TabbedCommand { get; set; }
        public DelegateCommand<UserRequestModel> TabbedTasksCommand { get; set; }
        public DelegateCommand RefreshCommand_Requests { get; set; }
        public DelegateCommand RefreshCommand_Tasks { get; set; }
        public DelegateCommand<object> CmdTa3amimTapped { get; set; }
        public DelegateCommand<object> PresenceAndLeaveRefuseCmd { get; set; }
        public DelegateCommand RefreshCmd_PresenceAndLeave { get; set; }
        public DelegateCommand RefreshCmd_Zentelin { get; set; }
        public DelegateCommand SeeAllCommand { get; set; }
        public DelegateCommand<string> RequestsCommand { get; set; }
        public DelegateCommand<object> PresenceAndLeaveAcceptCmd { get; set; }
        public DelegateCommand SeeAllServicesCommand { get; set; }
        #endregion
        /// <summary>
        /// The readonly services are used only by the dashboard loaders, the commands and the token
        /// handler below.
        /// </summary>
        private readonly IUserRequestService _userRequestService;
        private readonly IWorkflowService _workflowService;
        private readonly IAuthenticationService _authenticationService;
        private readonly IZentelinService _zentelinService;
        private readonly IT3amimService _t3AmimService;
        private readonly IMoeenService _moeenService;
        private readonly INotificationService _notificationService;
        #region  Bindable Properties
        bool contentVisibility;
        public bool ContentVisibility
        {
            get { return contentVisibility; }
            set { contentVisibility = value; RaisePropertyChanged(); }
        }

        /// <summary>
        /// Filled from the Ta3amim service. It may be null when the service returns null, and the
        /// checks that use it allow for that.
        /// </summary>
        ObservableCollection<Tamim> notifications;
        public ObservableCollection<Tamim> Notifications
        {
            get => notifications;
            set { SetProperty(ref notifications, value); }
        }
        string requestsColor;
        public string RequestsColor
        {
            get { return requestsColor; }
            set { requestsColor = value; RaisePropertyChanged(); }
        }
        bool isRequestsVisible;
        public bool IsRequestsVisible
        {
            get { return isRequestsVisible; }
            set { isRequestsVisible = value; RaisePropertyChanged(); }
        }
        bool isEmptyRequests;
        public bool IsEmptyRequests
        {
            get { return isEmptyRequests; }
            set { isEmptyRequests = value; RaisePropertyChanged(); }
        }
        ObservableCollection<UserRequestModel> requests;
        public ObservableCollection<UserRequestModel> Requests
        {
            get => requests;
            set { SetProperty(ref requests, value); }
        }

        string inboxColor;
        public string InboxColor
        {
            get { return inboxColor; }
            set { inboxColor = value; RaisePropertyChanged(); }
        }
        int tasksCount;
        public int TasksCount
        {
            get { return tasksCount; }
            // IsMyTasksBadgeVisible is computed from tasksCount, so it is announced together with
            // the count.
            set { tasksCount = value; RaisePropertyChanged(); RaisePropertyChanged(nameof(IsMyTasksBadgeVisible)); }
        }
        bool isMyTasksVisible;
        public bool IsMyTasksVisible
        {
            get { return isMyTasksVisible; }
            set { isMyTasksVisible = value; RaisePropertyChanged(); }
        }
        public bool IsMyTasksBadgeVisible
        {
            // Reads the field directly. A count of 3 gives true, and 0 or a negative count gives
            // false.
            get { return tasksCount > 0; }
        }
        bool isEmptyTasks;
        public bool IsEmptyTasks
        {
            get { return isEmptyTasks; }
            set { isEmptyTasks = value; RaisePropertyChanged(); }
        }
        ObservableCollection<UserRequestModel> tasks;
        public ObservableCollection<UserRequestModel> Tasks
        {
            get => tasks;
            set { SetProperty(ref tasks, value); }
        }

        int frameHeightRequest;
        public int FrameHeightRequest
        {
            get
            {
                return frameHeightRequest;
            }
            set
            {
                frameHeightRequest = value; RaisePropertyChanged();
            }
        }

        string zentelinColor;
        public string ZentelinColor
        {
            get { return zentelinColor; }
            set { zentelinColor = value; RaisePropertyChanged(); }
        }
        int zentelinCount;
        public int ZentelinCount
        {
            get { return zentelinCount; }
            // IsZentelinBadgeVisible depends on ZentelinCount, so it is notified whenever the count is
            // set.
            set { zentelinCount = value; RaisePropertyChanged(); RaisePropertyChanged(nameof(IsZentelinBadgeVisible)); }
        }
        bool isZentelinVisible;
        public bool IsZentelinVisible
        {
            get { return isZentelinVisible; }
            set { isZentelinVisible = value; RaisePropertyChanged(); }
        }
        public bool IsZentelinBadgeVisible
        {
            get { return ZentelinCount > 0; }
        }
        bool isEmptyZentelin;
        public bool IsEmptyZentelin
        {
            get { return isEmptyZentelin; }
            set { isEmptyZentelin = value; RaisePropertyChanged(); }
        }
        ObservableCollection<UserRequestModel> zentelinSource;
        public ObservableCollection<UserRequestModel> ZentelinSource
        {
            get => zentelinSource;
            set { SetProperty(ref zentelinSource, value); }
        }

        string presenceAndLeaveColor;
        public string PresenceAndLeaveColor
        {
            get { return presenceAndLeaveColor; }
            set { presenceAndLeaveColor = value; RaisePropertyChanged(); }
        }
        int presenceAndLeaveCount;
        public int PresenceAndLeaveCount
        {
            get { return presenceAndLeaveCount; }
            set { presenceAndLeaveCount = value; RaisePropertyChanged(); RaisePropertyChanged(nameof(IsPresenceAndLeaveBadgeVisible)); }
        }
        bool isPresenceAndLeaveVisible;
        public bool IsPresenceAndLeaveVisible
        {
            get { return isPresenceAndLeaveVisible; }
            set { isPresenceAndLeaveVisible = value; RaisePropertyChanged(); }
        }
        bool isEmptyPresenceAndLeave;
        public bool IsEmptyPresenceAndLeave
        {
            get { return isEmptyPresenceAndLeave; }
            set { isEmptyPresenceAndLeave = value; RaisePropertyChanged(); }
        }
        bool isPresenceAndLeaveTapVisible;
        public bool IsPresenceAndLeaveTapVisible
        {
            get { return isPresenceAndLeaveTapVisible; }
            set { isPresenceAndLeaveTapVisible = value; RaisePropertyChanged(); }
        }
        public bool IsPresenceAndLeaveBadgeVisible
        {
            // Derived from the count, which CheckIfHasPresenceAndLeave sets to the list size. So
            // the badge shows exactly when the list is not empty.
            get { return PresenceAndLeaveCount > 0; }
        }
        bool hasManagementDelegation;
        public bool HasManagementDelegation
        {
            get { return hasManagementDelegation; }
            set { hasManagementDelegation = value; RaisePropertyChanged(); }
        }
        ObservableCollection<UserRequestModel> presenceAndLeaveSource;
        public ObservableCollection<UserRequestModel> PresenceAndLeaveSource
        {
            get => presenceAndLeaveSource;
            set { SetProperty(ref presenceAndLeaveSource, value); }
        }

        int emptyRequestsHeight;
        public int EmptyRequestsHeight
        {
            get { return emptyRequestsHeight; }
            set { emptyRequestsHeight = value; RaisePropertyChanged(); }
        }
        int emptyTasksHeight;
        public int EmptyTasksHeight
        {
            get { return emptyTasksHeight; }
            set { emptyTasksHeight = value; RaisePropertyChanged(); }
        }

        bool isRefreshing;
        /// <summary>
        /// One flag shared by all four list refresh commands and cleared in Initialize's finally
        /// block. If two refreshes overlap, the first to finish sets it to false while the other is
        /// still loading.
        /// </summary>
        public bool IsRefreshing
        {
            get { return isRefreshing; }
            set { isRefreshing = value; RaisePropertyChanged(); }
        }
        bool isPageRefresh;
        public bool IsPageRefresh
        {
            get { return isPageRefresh; }
            set { isPageRefresh = value; RaisePropertyChanged(); }
        }
        bool isTa3mimVisiblity;
        public bool IsTa3mimVisiblity
        {
            get { return isTa3mimVisiblity; }
            set { isTa3mimVisiblity = value; RaisePropertyChanged(); }
        }
        bool isPageRefreshVisible;
        public bool IsPageRefreshVisible
        {
            get { return isPageRefreshVisible; }
            set { isPageRefreshVisible = value; RaisePropertyChanged(); }
        }
        bool isSeeAllVisible;
        public bool IsSeeAllVisible
        {
            get { return isSeeAllVisible; }
            set { isSeeAllVisible = value; RaisePropertyChanged(); }
        }
        bool isPlaceHolderVisible;
        public bool IsPlaceHolderVisible
        {
            get { return isPlaceHolderVisible; }
            set { isPlaceHolderVisible = value; RaisePropertyChanged(); }
        }
        int unreadNotificationsCount;
        /// <summary>
        /// The signed-in employee's unread notifications.
        /// </summary>
        public int UnreadNotificationsCount
        {
            get { return unreadNotificationsCount; }
            set { unreadNotificationsCount = value; RaisePropertyChanged(); }
        }
        bool isCsViewVisible;
        public bool IsCsViewVisible
        {
            get { return isCsViewVisible; }
            set { isCsViewVisible = value; RaisePropertyChanged(); }
        }
        #endregion

        public async void Initialize(INavigationParameters parameters)
        {
            try
            {
                // First toggle of LoadingIndicator. The call in the finally block toggles it
                // again.
                _ = ShowLoadingDialog();
                IsCsViewVisible = true;
                IsPlaceHolderVisible = false;
                // GetData is not awaited, so Initialize goes on at once. GetData in turn queues
                // its list loading onto the main thread.
                _ = GetData();
                // Not awaited either. This block runs later on the UI thread, so the finally block
                // below runs before the commands exist.
                _ = Device.InvokeOnMainThreadAsync(async () =>
                {
                    InitCommands();
                    Configuration.CheckForUpdate();
                    // When a resource key is missing or null, the matching color keeps its
                    // previous value, which is null on first use.
                    if (Application.Current.Resources.TryGetValue("HomeMyTasks", out var myTasksColor) && myTasksColor != null)
                        InboxColor = (string)myTasksColor;
                    if (Application.Current.Resources.TryGetValue("HomeTa3amim", out var ta3amimColor) && ta3amimColor != null)
                        RequestsColor = (string)ta3amimColor;
                    // Of the four dashboard sections, only the requests section starts visible.
                    IsMyTasksVisible = false;
                    IsRequestsVisible = true;
                    IsZentelinVisible = false;
                    IsPresenceAndLeaveVisible = false;
                    try
                    {
                        // The stored parameters are used once. They are cleared after navigation
                        // so that a later Initialize does not open the same message again. If
                        // HandleNotification throws, the clearing is skipped and the catch below
                        // logs the error.
                        if (Configuration.notificationNavigationParameters != null)
                        {
                            await HandleNotification(Configuration.notificationNavigationParameters);
                            Configuration.notificationNavigationParameters = null;
                            IsPlaceHolderVisible = false;
                            IsCsViewVisible = true;
                        }
                        // The handler is added once, whatever the number of Initialize calls.
                        CrossFirebaseCloudMessaging.Current.TokenChanged -= TokenRefreshed;
                        CrossFirebaseCloudMessaging.Current.TokenChanged += TokenRefreshed;
                        // Raised with true here whether or not the permission has been granted.
                        // Subscribers hear of it again below only when a fresh request is granted.
                        if (OnPermissionchanged != null)
                            OnPermissionchanged(this, true);
                    }
                    catch (Exception ex)
                    {
                        // Errors in this part are logged, with the step name as Action, and then
                        // swallowed. The visibility settings and the permission check after the
                        // catch still run.
                        Configuration.InsertLog(new Log() { Controller = this.GetType().Name, Action = "Initialize_MainThread", Message = ex.ToString(), LogTypeId = 3 });
                    }
                    IsCsViewVisible = true;
                    IsPlaceHolderVisible = false;
                    try
                    {
                        // If the status is already Granted, no request is made and no event is
                        // raised from this block. The return below only leaves the lambda.
                        bool granted = await Permissions.CheckStatusAsync<CheckPermission>() == PermissionStatus.Granted;
                        if (!granted)
                        {
                            granted = await Permissions.RequestAsync<CheckPermission>() == PermissionStatus.Granted;
                            if (granted && OnPermissionchanged != null)
                                OnPermissionchanged(this, granted);
                            return;
                        }
                    }

                    catch (Exception ex)
                    {
                        Configuration.InsertLog(new Log() { Controller = this.GetType().Name, Action = "Initialize_MainThread", Message = ex.ToString(), LogTypeId = 3 });
                    }
                });
            }
            catch (Exception ex)
            {
                Configuration.InsertLog(new Log() { Controller = this.GetType().Name, Action = "Initialize", Message = ex.ToString(), LogTypeId = 3 });
            }
            finally
            {
                // Because nothing above is awaited, this runs as soon as the work has been queued.
                // The second toggle sets LoadingIndicator back to its value from before
                // Initialize, unless it was changed in between.
                IsRefreshing = false;
                IsPageRefreshVisible = false;
                IsPageRefresh = false;
                ShowLoadingDialog();

            }
        }

        private async Task<bool> GetData()
        {
            try
            {
                // If the server is not reachable, the app navigates to WarningPage and returns
                // false. No list is loaded in that case.
                var IsServerActive = await CheckIfServerActive();
                if (!IsServerActive)
                {
                    await NavigationService.NavigateAsync(Screens.WarningPage);
                    return false;
                }

                // The server check and this call run before any list is loaded.
                var usr = await _authenticationService.GetUserInfo();

                // The loads run one after another, each awaited, in the order shown. GetData
                // returns true as soon as this block is queued, before any list has arrived.
                _ = Device.InvokeOnMainThreadAsync(async () =>
               {
                   await GetRequests();
                   // Counts the list returned for AppData.UserPV. A null result throws here and
                   // stops the remaining loads in this block.
                   UnreadNotificationsCount = (await _notificationService.GetUserNotifications(AppData.UserPV, false)).Count;
                   await GetTasks();
                   await CheckIfHasPresenceAndLeave();
                   await GetZentelin();
                   Notifications = await _t3AmimService.GetTa3amim();
                   // More than five items shows See all. For example, 6 items give true and 5 give
                   // false.
                   if (Notifications != null && Notifications.Count > 5)
                       IsSeeAllVisible = true;
                   else
                       IsSeeAllVisible = false;
                   // The placeholder is shown only for a non-null empty list. With a null list it
                   // keeps its earlier value.
                   if (Notifications != null && Notifications.Count == 0)
                       IsPlaceHolderVisible = true;
                   IsTa3mimVisiblity = true;
               });
                return true;
            }
            catch (Exception ex)
            {
                Configuration.InsertLog(new Log() { Controller = this.GetType().Name, Action = "GetData", Message = ex.ToString(), LogTypeId = 3 });
            }
            // Reached only when an exception was caught above.
            return false;
        }

        private void InitCommands()
        {
            // Each lambda starts an async void method. Execute returns at that method's first
            // await, and the command does not wait for the work to finish.
            PageRefreshCmd = new DelegateCommand(async () => PageRefreshExcute());
            ServiceCommand = new DelegateCommand<string>(async (service) => ServiceCommandExcute(service));
            TabbedCommand = new DelegateCommand<UserRequestModel>((item) => TabbedCommandExcute(item));
            TabbedTasksCommand = new DelegateCommand<UserRequestModel>((item) => TabbedTasksCommandExcute(item));
            // The canExecute delegates return true, so these refresh commands are never disabled.
            RefreshCommand_Requests = new DelegateCommand(async () => RefreshCommand_RequestsExcute(), () => true);
            RefreshCommand_Tasks = new DelegateCommand(async () => RefreshCommand_TasksExcute(), () => true);
            RefreshCmd_PresenceAndLeave = new DelegateCommand(async () => RefreshCmd_PresenceAndLeaveExcute(), () => true);
            RefreshCmd_Zentelin = new DelegateCommand(async () => RefreshCmd_ZentelinExcute(), () => true);
            SeeAllCommand = new DelegateCommand(async () => SeeAllCommandExcute());
            SeeAllServicesCommand = new DelegateCommand(async () => SeeAllServicesCommandExcute());
            PresenceAndLeaveAcceptCmd = new DelegateCommand<object>(async (id) => PresenceAndLeaveAcceptCmdExcute(id));
            PresenceAndLeaveRefuseCmd = new DelegateCommand<object>(async (id) => PresenceAndLeaveRefuseCmdExcute(id));
            CmdTa3amimTapped = new DelegateCommand<object>(async (ID) => CmdTa3amimTappedExcute(ID));
            RequestsCommand = new DelegateCommand<string>((type) => RequestsCommandExcute(type));
            RaisePropertyChanged(string.Empty);
        }
        #region Commands Excutes
        private async void PageRefreshExcute()
        {
            // Unlike the list refreshes, this one uses IsPageRefreshVisible and reloads only the
            // Ta3amim list.
            IsPageRefreshVisible = true;
            Notifications = await _t3AmimService.GetTa3amim();
            if (Notifications != null && Notifications.Count > 5)
                IsSeeAllVisible = true;
            else
                IsSeeAllVisible = false;
            IsTa3mimVisiblity = true;
            // Creates a new instance of every command and announces all properties again. Bound
            // controls then pick up the new instances.
            InitCommands();
            IsPageRefreshVisible = false;
        }
        private async void ServiceCommandExcute(string service)
        {
            // The new-request page receives the flag "NewServiceRequest" and the tapped service
            // name under "ReqService".
            var parameters = new NavigationParameters
                {
                    { "NewServiceRequest", true },
                    {"ReqService", service}
                };
            await NavigationService.NavigateAsync(Screens.ServiceRequestPage, parameters);
        }

        private async void TabbedCommandExcute(UserRequestModel item)
        {
            // The same item is stored under two keys. The shared helper in RequestsPageViewModel
            // does the opening, together with the signed-in user's info.
            var parameters = new NavigationParameters();
            parameters.Add("RequestData", item);
            parameters.Add("UserRequestModel", item);
            parameters.Add("RequestInfo", new RequestInfoModel { UserInfo = AppData.UserInfo });
            await RequestsPageViewModel.OpenRequest(NavigationService, item, parameters);
        }
        private async void TabbedTasksCommandExcute(UserRequestModel item)
        {
            var parameters = new NavigationParameters();

            // Items with ServiceTypeID 26 are fetched again by their ids from the Zentelin service and
            // opened in the Zentelin details page. Every other item is passed as is to the request
            // details page.
            if (item.ServiceTypeID == 26)
            {
                // The ids are taken from the list item, and the details are fetched before
                // navigation, so the page opens only after this call returns.
                var cur_Zentelin = await _zentelinService.GetZentelinActionDetails(item.DocumentId, item.actionId, item.typeId);
                parameters.Add("zentelin", cur_Zentelin);
                await NavigationService.NavigateAsync(Screens.Zentelin, parameters);
            }else
            {
                parameters.Add("RequestData", item);
                parameters.Add("UserRequestModel", item);
                // Here RequestInfo holds the requester's info, fetched by RequestedByPvID.
                // TabbedCommandExcute uses the signed-in user's AppData.UserInfo instead.
                parameters.Add("RequestInfo", new RequestInfoModel { UserInfo = await _authenticationService.GetUserInfo(item.RequestedByPvID) });
                // Details are added to the same parameters before navigation, so the details page
                // gets them all at once.
                await RequestsPageViewModel.AddDetails(parameters, item.RequestId, new ServiceRequest(item));
                await NavigationService.NavigateAsync(Screens.RequestDetailsPage, parameters);
            }
            
        }
        private async void RefreshCommand_RequestsExcute()
        {
            IsRefreshing = true;
            await GetRequests();
            IsRefreshing = false;
        }
        private async void RefreshCommand_TasksExcute()
        {
            IsRefreshing = true;
            await GetTasks();
            IsRefreshing = false;
        }
        private async void RefreshCmd_PresenceAndLeaveExcute()
        {
            IsRefreshing = true;
            await CheckIfHasPresenceAndLeave();
            IsRefreshing = false;
        }
        private async void RefreshCmd_ZentelinExcute()
        {
            IsRefreshing = true;
            await GetZentelin();
            IsRefreshing = false;
        }
        private async void SeeAllCommandExcute()
        {
            var parameters = new NavigationParameters();
            // EditMode false is passed so that the Ta3amim list opens for viewing.
            parameters.Add("EditMode", false);
            await NavigationService.NavigateAsync(nameof(T3amimPage), parameters);
        }
        private async void SeeAllServicesCommandExcute()
        {
            var parameters = new NavigationParameters();
            // IsFromHome marks that the services list was opened from this page.
            parameters.Add("IsFromHome", true);
            await NavigationService.NavigateAsync(Screens.ServicesPage, parameters);
        }
        private async void PresenceAndLeaveAcceptCmdExcute(object id)
        {
            var action = await DisplayConfirmation(res.DialogMessages.AreYouSure, res.DialogTitles.ConfirmationTitle, res.DialogMessages.DoYouWantToApproveRequest, res.DialogMessages.ApproveAction, res.DialogMessages.CancelAction);
            if (action)
            {
                // Loading is shown only once the user has confirmed. The id may come as a number
                // or as its text.
                await ShowLoadingDialog();
                // The outcome of the action is not checked. Both lists are reloaded afterwards
                // without waiting, so the screen reflects the server's state whether or not it
                // succeeded.
                var done = await _moeenService.PresenceAndLeaveDoActionAsync(Convert.ToInt64(id), true);
                await ShowLoadingDialog();
                // Requests are reloaded too, since an approval may change what that list shows.
                _ = GetRequests();
                _ = CheckIfHasPresenceAndLeave();
            }
        }
        private async void PresenceAndLeaveRefuseCmdExcute(object id)
        {
            var action = await DisplayConfirmation(res.DialogMessages.AreYouSure, res.DialogTitles.ConfirmationTitle, res.DialogMessages.DoYouWantToRejectRequest, res.DialogMessages.RefuseAction, res.DialogMessages.CancelAction);
            if (action)
            {
                await ShowLoadingDialog();
                // Convert.ToInt64 returns 0 for a null id. Text that is not a number throws, and
                // the exception escapes this async void method.
                var done = await _moeenService.PresenceAndLeaveDoActionAsync(Convert.ToInt64(id), false);
                await ShowLoadingDialog();
                _ = GetRequests();
                _ = CheckIfHasPresenceAndLeave();
            }
        }
        private async void CmdTa3amimTappedExcute(object ID)
        {
            var parameters = new NavigationParameters();
            // nameof gives the key "TamimId". A null ID is passed on as a null value.
            parameters.Add(nameof(TamimNavigationParams.TamimId), ID?.ToString());
            await NavigationService.NavigateAsync(Screens.T3amimDetails, parameters);
        }
        private async void RequestsCommandExcute(string type)
        {

            // None of the branches adds anything, so every page opens with empty parameters.
            var parameters = new NavigationParameters();
            // A null type throws here. The comparisons are case-sensitive. Any value not listed,
            // such as "Zentelin" with different casing, falls through to RequestsPage.
            if (type.ToString() == "records" || type.ToString() == "Vacations" || type.ToString() == "Missions")
                await NavigationService.NavigateAsync(Screens.RequestsPage, parameters);
            else if (type.ToString() == "Zentelin")
                await NavigationService.NavigateAsync(Screens.Zentelin, parameters);
            else
                await NavigationService.NavigateAsync(Screens.RequestsPage, parameters);
        }
        #endregion

        #region Dashboard
        /// <summary>
        /// The signed-in employee's own requests.
        /// </summary>
        private async Task GetRequests()
        {
            // A null service result becomes an empty collection. Requests is therefore never null
            // after this, and IsEmptyRequests is true exactly when the list has no items.
            Requests = new ObservableCollection<UserRequestModel>(await _userRequestService.GetMyRequests() ?? []);
            IsEmptyRequests = Requests.Count == 0;
        }
        /// <summary>
        /// The requests waiting for the signed-in employee, and their count.
        /// </summary>
        private async Task GetTasks()
        {
            Tasks = new ObservableCollection<UserRequestModel>(await _workflowService.GetMyTasks() ?? []);
            // The badge count comes from a separate call. It can differ from Tasks.Count, while
            // the empty flag below follows the list.
            TasksCount = await _workflowService.GetMyTasksCount();
            IsEmptyTasks = Tasks.Count == 0;
        }
        /// <summary>
        /// The attendance approvals waiting for the signed-in manager.
        /// </summary>
        private async Task CheckIfHasPresenceAndLeave()
        {
            // null is passed as the service's only argument. The count and the empty flag are both
            // derived from the resulting list.
            PresenceAndLeaveSource = new ObservableCollection<UserRequestModel>(await _moeenService.GetAllPresenceAndLeaveAsync(null) ?? []);
            PresenceAndLeaveCount = PresenceAndLeaveSource.Count;
            IsEmptyPresenceAndLeave = PresenceAndLeaveCount == 0;
        }
        /// <summary>
        /// The open Zentelin document actions of the signed-in employee.
        /// </summary>
        private async Task GetZentelin()
        {
            // Loaded for AppData.UserPV. With three actions, for example, ZentelinCount is 3, the
            // badge shows and IsEmptyZentelin is false.
            ZentelinSource = new ObservableCollection<UserRequestModel>(await _zentelinService.GetZentelinDocumentActions(AppData.UserPV) ?? []);
            ZentelinCount = ZentelinSource.Count;
            IsEmptyZentelin = ZentelinCount == 0;
        }
        /// <summary>
        /// True when the gateway answers, whatever its answer.
        /// </summary>
        private async Task<bool> CheckIfServerActive()
        {
            return await RestClient<UserInfo>.Get(ApiRoutes.User.GetUserInfo) != null;
        }
        /// <summary>
        /// Opens the message of a pushed notification.
        /// </summary>
        private async Task HandleNotification(object parameters)
        {
            // The as cast passes null when the stored object is not an INavigationParameters.
            await NavigationService.NavigateAsync(Screens.Message, parameters as INavigationParameters);
        }
        /// <summary>
        /// Shows the loading indicator, or hides it when shown.
        /// </summary>
        private Task ShowLoadingDialog()
        {
            // Not a set operation. Every call flips the flag, so callers pair the calls: one
            // before the work and one after it.
            LoadingIndicator = !LoadingIndicator;
            return Task.CompletedTask;
        }
        /// <summary>
        /// Asks the question on the page on top; true when accepted.
        /// </summary>
        private Task<bool> DisplayConfirmation(string question, string title, string message, string accept, string cancel)
        {
            // The dialog shows on the first window's page. The body joins question and message
            // with a space, so "Are you sure" plus "Do you want to approve this request?" becomes
            // one line.
            return Application.Current.Windows[0].Page.DisplayAlert(title, $"{question} {message}", accept, cancel);
        }
        #endregion

        #region Laifecycle
        /// <summary>
        /// Raised from Initialize's main-thread block with a granted flag.
        /// </summary>
        internal event EventHandler<bool> OnPermissionchanged;
        /// <summary>
        /// A device is registered only while AppData.UserInfo is set. The new token is sent with
        /// that user's PV.
        /// </summary>
        private async void TokenRefreshed(object sender, FCMTokenChangedEventArgs e)
        {
            if (AppData.UserInfo is not null)
            {
                // The device record pairs the new Firebase token with the Code of the current user
                // info.
                var device = new UserDevice
                {
                    FirebaseToken = e.Token,
                    UserId = AppData.UserInfo.Code
                };
                var res = await _authenticationService.CheckAddUserDevice(device);
            }
        }
        /// <summary>
        /// Required by IApplicationLifecycleAware. Nothing runs when the app resumes or sleeps.
        /// </summary>
        public void OnResume()
        {
        }

        public void OnSleep()
        {
        }
        #endregion
    }

    /// <summary>
    /// The texts of Home's confirmation dialogs.
    /// </summary>
    internal static class res
    {
        public static class DialogMessages
        {
            /// <summary>
            /// Read from AppResources on each access, while the other texts are fixed English
            /// constants.
            /// </summary>
            public static string AreYouSure => AppResources.AreYouSure;
            public const string DoYouWantToApproveRequest = "Do you want to approve this request?";
            public const string DoYouWantToRejectRequest = "Do you want to refuse this request?";
            public const string ApproveAction = "Approve";
            public const string RefuseAction = "Refuse";
            public const string CancelAction = "Cancel";
        }
        public static class DialogTitles
        {
            public const string ConfirmationTitle = "Confirmation";
        }
    }

    /// <summary>
    /// The permission to show notifications, asked for on Home.
    /// </summary>
    public class CheckPermission : Permissions.PostNotifications
    {
    }
}
