using InternalMobileMAUI.Models;
using System.Collections.ObjectModel;

namespace InternalMobileMAUI.Services;

public interface INotificationService
{
    Task<bool> MarkAsRead(string userPv, int? logId);
    Task<bool> MarkAsDelete(string userPv, int? logId);
    /// <summary>
    /// readStatus is optional and defaults to null. The mark calls accept a nullable logId.
    /// </summary>
    Task<ObservableCollection<UserNotification>> GetUserNotifications(string userPv, bool? readStatus = null);
    /// <summary>
    /// Resets the unread count badge to 0.
    /// </summary>
    Task ResetingBadgeCounter();
}
