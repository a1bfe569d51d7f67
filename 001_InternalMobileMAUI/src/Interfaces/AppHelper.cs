using InternalMobileMAUI.Constants;
using InternalMobileMAUI.Helpers;
using InternalMobileMAUI.Services;
using Prism.Ioc;


namespace InternalMobileMAUI.Interfaces
{
    public class AppHelper
    {
        /// <summary>
        /// The notification service, which keeps the unread badge count.
        /// </summary>
        public INotificationService NotiCntrl => ContainerLocator.Container.Resolve<INotificationService>();

        /// <summary>
        /// The authentication service, which refreshes the signed-in user's details.
        /// </summary>
        public IAuthenticationService CurrentUser => ContainerLocator.Container.Resolve<IAuthenticationService>();

        /// <summary>
        /// Reports crashes to the administrators.
        /// </summary>
        public Crashlytics ErrCntrl { get; } = new();

        /// <summary>
        /// This device's network address.
        /// </summary>
        public static string IP => System.Net.Dns.GetHostAddresses(System.Net.Dns.GetHostName())
            .FirstOrDefault(a => a.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)?.ToString();

        /// <summary>
        /// Tells the user of the token about the request (a push message of that type and text);
        /// there is no push service here, so it goes to the app's log, while the gateway keeps the
        /// user's notification.
        /// </summary>
        public static Task SendNotificationAsync(Guid? userToken, string app, string title, string url, int type, Models.UserRequestModel request, string message, string data)
        {
            Configuration.InsertLog(new Models.Log { Controller = app, Action = $"Notification {type}", Message = $"{userToken}: {message} ({request?.ApprovalStatus})", LogTypeId = 1 });
            return Task.CompletedTask;
        }

        public void Close()
        {

        }
        public void StopCaptureSms()
        {

        }
        public void DisableCaptureScreen()
        {
        }
        public void EnableCaptureScreen()
        {
        }
    }
}
