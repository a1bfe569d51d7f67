/*
 * Lists the signed-in user's notifications and lets the user open, mark as read or delete them
 * through _notificationService, which also supplies the network and dialog services used here.
 * Every server action follows the same path: encrypt an id with ICustomMethod (a notification's
 * NtfId, or "All" for bulk actions), check connectivity, call the service and, on success, reload
 * the whole list through ApplyResponse. When there is no connection, a three-second snackbar
 * appears instead. Opening a notification leads either to request details or to a plain message
 * page, depending on whether the server returns a request number.
 */
using InternalMobileMAUI.Constants;
using InternalMobileMAUI.Extensions;
using InternalMobileMAUI.Helpers;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using InternalMobileMAUI.Services;
using Prism.Navigation;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace InternalMobileMAUI.ViewModels
{
    public partial class NotificationPageViewModel : ViewModelBase, IInitialize
    {
        /// <summary>
        /// Every method here dereferences this field, so it must be assigned before Initialize or
        /// any command runs.
        /// </summary>
        public INotificationService _notificationService;

        #region prop
        /// <summary>
        /// Shared by all commands. Each command overwrites it right before use, so no value carries
        /// over from one command to the next.
        /// </summary>
        private string _encryptedId;
        private ICommand refreshCommand;
        private ICommand selectNotificationCommand;
        private ICommand markAllAsReadCommand;
        private ICommand deleteNotificationCommand;
        private ICommand deleteAllNotificationCommand;
        private ICommand showActionsCommand;

        public ICommand RefreshCommand { get=>refreshCommand; set=>SetProperty(ref refreshCommand, value); }
        public ICommand SelectNotificationCommand { get=>selectNotificationCommand; set=>SetProperty(ref selectNotificationCommand, value); }
        public ICommand MarkAllAsReadCommand { get=>markAllAsReadCommand; set=>SetProperty(ref markAllAsReadCommand, value); }
        public ICommand DeleteNotificationCommand { get=>deleteNotificationCommand; set=>SetProperty(ref deleteNotificationCommand, value); }
        public ICommand DeleteAllNotificationCommand { get=>deleteAllNotificationCommand; set=>SetProperty(ref deleteAllNotificationCommand, value); }
        public ICommand ShowActionsCommand { get=>showActionsCommand; set=>SetProperty(ref showActionsCommand, value); }

        /// <summary>
        /// ApplyResponse replaces the whole collection rather than editing it in place.
        /// HaveNotifications reflects its count at the time of that replacement.
        /// </summary>
        private ObservableCollection<UserNotification> notifications;
        private bool haveNotifications;
        /// <summary>
        /// Starts false and is changed only by ShowActionsCommand.
        /// </summary>
        private bool showActions;

        public ObservableCollection<UserNotification> Notifications { get=>notifications; set=>SetProperty(ref notifications, value); }
        public bool HaveNotifications { get=>haveNotifications; set=>SetProperty(ref haveNotifications, value); }
        public bool ShowActions { get=>showActions; set=>SetProperty(ref showActions, value); }
        #endregion

        public NotificationPageViewModel()
        {
            // The commands are stored through settable ICommand properties, so each assignment
            // raises a change notification.
            RefreshCommand = new DelegateCommand(RefreshNotifications);
            SelectNotificationCommand = new DelegateCommand<UserNotification>(SelectNotificationExceute);
            MarkAllAsReadCommand = new DelegateCommand(MarkAllAsReadCommandExcute);
            DeleteNotificationCommand = new DelegateCommand<UserNotification>(DeleteNotificationCommandExcute);
            DeleteAllNotificationCommand = new DelegateCommand(DeleteAllNotificationCommandExcute);
            ShowActionsCommand = new DelegateCommand(ShowActionsCommandExcute);
        }

        /// <summary>
        /// Loads the signed-in user's notifications, read and unread.
        /// </summary>
        private async Task ApplyResponse()
        {
            // Count is read straight afterwards, so the service must return a collection, not
            // null.
            Notifications = await _notificationService.GetUserNotifications(AppData.UserPV);
            // An empty list gives false. This is the only place the flag is set, so if the load
            // throws, the flag keeps its old value.
            HaveNotifications = Notifications.Count > 0;
        }

        public async void Initialize(INavigationParameters parameters)
        {
            // Initialize is async void, so navigation finishes before the list has loaded.
            await ApplyResponse();
        }

        private async void MarkAllAsReadCommandExcute()
        {
            // Encrypting "All" instead of a single NtfId makes the call cover every notification.
            _encryptedId = await DependencyService.Get<ICustomMethod>().Encrypt("All");
            var hasNetwork = await _notificationService._networkService.IsConnected();
            if (hasNetwork)
            {
                var response = await _notificationService.MarkNotificationsAsRead(_encryptedId);
                // The response is used as a bool. When it is false, there is no reload and no
                // message.
                if (response)
                {
                    await ApplyResponse();
                    await _notificationService._dialogService.ShowAlertAsync("", AppResources.MarkAsReadSuccessfully, AppResources.Ok);
                }
            }
            else
            {
                await _notificationService._dialogService.ShowSnackbar(AppResources.NoInternetConnection, null, null, 3, true);
            }
        }

        private async void SelectNotificationExceute(UserNotification notificationModel)
        {
            // Uses the tapped item's NtfId.
            _encryptedId = await DependencyService.Get<ICustomMethod>().Encrypt(notificationModel.NtfId);
            var hasNetwork = await _notificationService._networkService.IsConnected();
            if (hasNetwork)
            {
                var response = await _notificationService.GetNotifications(_encryptedId);
                // The response is tested as a bool and then read for Data. A non-empty RequestNo
                // opens request details. A null Data, or a null or empty RequestNo such as "",
                // falls to the message branch. A false response does nothing, and the item stays
                // unread.
                if (response && !string.IsNullOrEmpty(response.Data?.RequestNo))
                {
                    var parameters = new NavigationParameters();
                    // The request details are added to the parameters and awaited before
                    // navigation, using a ServiceRequest built from the response's ReqId,
                    // RequestNo, ServiceName and ReqType.
                    await RequestsPageViewModel.AddDetails(parameters, response.Data.RequestNo, new ServiceRequest() { ReqId = response.Data.ReqId, RequestNo = response.Data.RequestNo, ServiceName = response.Data.ServiceName, ReqType = response.Data.ReqType });

                    _ = await NavigationService.NavigateAsync(Screens.RequestDetailsPage, parameters, useModalNavigation: true);
                    // The item is marked read only locally, after the navigation call returns. The
                    // list is not reloaded.
                    notificationModel.NtfIsRead = true;
                }
                else if (response && string.IsNullOrEmpty(response.Data?.RequestNo))
                {
                    var param = new NavigationParameters();
                    // The message page receives the notification's own Subject under "msg", not
                    // any text from the response.
                    param.Add("msg", notificationModel.Subject);
                    _ = await NavigationService.NavigateAsync(Screens.Message, param, useModalNavigation: true);
                    notificationModel.NtfIsRead = true;
                }
            }
            else
            {
                await _notificationService._dialogService.ShowSnackbar(AppResources.NoInternetConnection, null, null, 3, true);
            }
        }

        private async void DeleteNotificationCommandExcute(UserNotification notification)
        {
            var result = await _notificationService._dialogService.ShowConfirmAsync(AppResources.AreYouSure, AppResources.DeleteThisNotification, AppResources.Yes, AppResources.No);
            // Declining stops here, before the busy flag or the id is touched.
            if (!result) return;

            // The busy flag covers the encryption, the network check and the server call, and it
            // is cleared at the end on both the online and the offline path.
            notification.IsBusy = true;

            _encryptedId = await DependencyService.Get<ICustomMethod>().Encrypt(notification.NtfId);
            var hasNetwork = await _notificationService._networkService.IsConnected();
            if (hasNetwork)
            {
                var response = await _notificationService.DeleteNotifications(_encryptedId);
                if (response)
                {
                    // The reload is started but not awaited, so the alert is shown while the list
                    // is still loading.
                    _ = ApplyResponse();
                    await _notificationService._dialogService.ShowAlertAsync("", AppResources.DeletedSuccessfully, AppResources.Ok);
                }
            }
            else
            {
                await _notificationService._dialogService.ShowSnackbar(AppResources.NoInternetConnection, null, null, 3, true);
            }
            // On success this runs only after the alert is dismissed, because the alert is
            // awaited.
            notification.IsBusy = false;
        }

        private async void DeleteAllNotificationCommandExcute()
        {
            var result = await _notificationService._dialogService.ShowConfirmAsync(AppResources.AreYouSure, AppResources.ClearAllNotifications, AppResources.Yes, AppResources.No);
            if (!result) return;

            // "All" is encrypted here just as in mark-all-as-read, so the delete covers every
            // notification.
            _encryptedId = await DependencyService.Get<ICustomMethod>().Encrypt("All");
            var hasNetwork = await _notificationService._networkService.IsConnected();
            if (hasNetwork)
            {
                var response = await _notificationService.DeleteNotifications(_encryptedId);
                if (response)
                {
                    // Unlike the single delete, the list is current when the alert appears.
                    await ApplyResponse();
                    await _notificationService._dialogService.ShowAlertAsync("", AppResources.DeletedSuccessfully, AppResources.Ok);
                }
            }
            else
            {
                await _notificationService._dialogService.ShowSnackbar(AppResources.NoInternetConnection, null, null, 3, true);
            }
        }

        private async void RefreshNotifications()
        {
            // Runs the same reload as Initialize, with no connectivity check first.
            await ApplyResponse();
        }

        private void ShowActionsCommandExcute()
        {
            // The flag is toggled, so two calls in a row restore the original state.
            ShowActions = !ShowActions;
        }
    }
}
