/*
 * Calls the notification REST routes through RestClient to list, read, unread and delete a user's
 * notifications, and clears the badge count kept in Preferences. The bool methods return true only
 * when the response Model is true, so a null response reads as false. Each instance also builds
 * its own NetworkService and NotificationDialogs, which report connectivity and show alerts on the
 * first window's page.
 */
using InternalMobileMAUI.Helpers;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Services;
using System.Collections.ObjectModel;

namespace InternalMobileMAUI.Services
{
    public class NotificationService : INotificationService
    {
        public async Task<ObservableCollection<UserNotification>> GetUserNotifications(string userPv, bool? readStatus = null)
        {
            // A null readStatus is formatted as an empty string in the route.
            var result = await RestClient<GenericResponse<UserNotification>>.Get(string.Format(ApiRoutes.Notification.GetUserNotifications, userPv, readStatus));
            // The Data items are loaded into a new ObservableCollection so a view can bind to it.
            return new(result.Model.Data);
        }

        public async Task<bool> MarkAsRead(string userPv, int? logId)
        {
            ResultMessage<bool> result = await RestClient<bool>.Post(ApiRoutes.Notification.MarkAsRead, new { logId, userPv });
            return result?.Model == true;
        }

        public async Task<bool> MarkAsDelete(string userPv, int? logId)
        {
            ResultMessage<bool> result = await RestClient<bool>.Post(ApiRoutes.Notification.MarkAsDelete, new { logId, userPv });
            return result?.Model == true;
        }

        public async Task<bool> MarkAsUnRead(int? logId, string userPv)
        {
            // The route is the method's own name, "MarkAsUnRead", not an ApiRoutes entry; logId
            // comes first here, unlike in MarkAsRead.
            ResultMessage<bool> result = await RestClient<bool>.Post(nameof(this.MarkAsUnRead), new { logId, userPv });
            return result?.Model == true;
        }

        /// <summary>
        /// Resets the unread count badge, kept in Preferences under "BadgeCounter", to 0.
        /// </summary>
        public Task ResetingBadgeCounter()
        {
            Preferences.Set("BadgeCounter", 0);
            return Task.CompletedTask;
        }

        public async Task<bool> MarkNotificationsAsRead(string id)
        {
            // Uses the same route as MarkAsRead, but the id goes in as a string logId and the user
            // comes from Settings.Setting.UserPV.
            ResultMessage<bool> result = await RestClient<bool>.Post(ApiRoutes.Notification.MarkAsRead, new { logId = id, userPv = Settings.Setting.UserPV });
            return result?.Model == true;
        }

        public async Task<bool> DeleteNotifications(string id)
        {
            ResultMessage<bool> result = await RestClient<bool>.Post(ApiRoutes.Notification.MarkAsDelete, new { logId = id, userPv = Settings.Setting.UserPV });
            return result?.Model == true;
        }

        public Task<ResultMessage<ServiceRequest>> GetNotifications(string id)
        {
            // The id is percent-encoded first, so "a/b" enters the route as "a%2Fb" and cannot
            // split the path.
            return RestClient<ServiceRequest>.Get(string.Format(ApiRoutes.Notification.GetNotification, Uri.EscapeDataString(id)));
        }

        public NetworkService _networkService { get; } = new();

        public NotificationDialogs _dialogService { get; } = new();
    }

    /// <summary>
    /// Whether the device is connected.
    /// </summary>
    public class NetworkService
    {
        /// <summary>
        /// Only full Internet access counts; Local or ConstrainedInternet access gives false.
        /// </summary>
        public Task<bool> IsConnected() => Task.FromResult(Connectivity.Current.NetworkAccess == NetworkAccess.Internet);
    }

    /// <summary>
    /// Alerts and confirmations on the page on top, and snackbars.
    /// </summary>
    public class NotificationDialogs
    {
        /// <summary>
        /// Read on each use, so alerts go to whatever page the first window shows at that moment.
        /// </summary>
        private static Page Page => Application.Current.Windows[0].Page;

        public Task ShowAlertAsync(string title, string message, string ok) => Page.DisplayAlert(title, message, ok);

        /// <summary>
        /// Resolves to true when the yes button is chosen.
        /// </summary>
        public Task<bool> ShowConfirmAsync(string title, string message, string yes, string no) => Page.DisplayAlert(title, message, yes, no);

        /// <summary>
        /// Shows the message for the seconds given; the action and its text are not offered.
        /// </summary>
        public Task ShowSnackbar(string message, string actionText, Action action, int seconds, bool dismissible) =>
            CommunityToolkit.Maui.Alerts.Snackbar.Make(message, duration: TimeSpan.FromSeconds(seconds)).Show();
    }
}
