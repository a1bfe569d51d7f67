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
    /// <summary>
    /// Marks the notification with that encrypted id ("All": every one) read.
    /// </summary>
    Task<bool> MarkNotificationsAsRead(string id);
    /// <summary>
    /// Deletes the notification with that encrypted id ("All": every one).
    /// </summary>
    Task<bool> DeleteNotifications(string id);
    /// <summary>
    /// Reads the notification with that encrypted id, which marks it read; Data is the request it
    /// tells of, null when it tells of none.
    /// </summary>
    Task<ResultMessage<ServiceRequest>> GetNotifications(string id);
    /// <summary>
    /// The device's connection, checked before each call.
    /// </summary>
    NetworkService _networkService { get; }
    /// <summary>
    /// The alerts, confirmations and snackbars about notifications.
    /// </summary>
    NotificationDialogs _dialogService { get; }
}
