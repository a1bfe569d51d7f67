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
            // A null readStatus formats as empty text, so the query ends in "readStatus=" with no
            // value.
            var result = await RestClient<GenericResponse<UserNotification>>.Get(string.Format(ApiRoutes.Notification.GetUserNotifications, userPv, readStatus));
            var notifications = result.Model.Data;
            return new(notifications);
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
    }
}
