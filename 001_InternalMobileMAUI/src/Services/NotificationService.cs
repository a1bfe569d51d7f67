using InternalMobileMAUI.Models;
using InternalMobileMAUI.Services;
using InternalMobileMAUI.Views.ViewsDashboard;
using System.Collections.ObjectModel;
using System.Net.Http.Json;

namespace InternalMobileMAUI.Services
{
    public class NotificationService : INotificationService
    {
        /// <summary>
        /// The endpoint name comes from nameof, so renaming this method changes the request path.
        /// </summary>
        public async Task<ObservableCollection<UserNotification>> GetUserNotifications(string userPv, bool? readStatus = null)
        {
            // A null readStatus formats as empty text, so the query ends in "readStatus=" with no
            // value.
            var result = await this.GetApiResponse<GenericResponse<UserNotification>>($"{nameof(this.GetUserNotifications)}?userPv={userPv}&readStatus={readStatus}");
            var notifications = result.Model.Results;
            return new(notifications);
        }

        public async Task<bool> MarkAsRead(int? logId, string userPv)
        {
            ResultMessage<bool> result = await this.PostModel<bool, object>(nameof(this.MarkAsRead), new { logId, userPv }, false);
            return result.Model;
        }

        public async Task<bool> MarkAsUnRead(int? logId, string userPv)
        {
            ResultMessage<bool> result = await this.PostModel<bool, object>(nameof(this.MarkAsUnRead), new { logId, userPv }, false);
            return result.Model;
        }
    }
}
