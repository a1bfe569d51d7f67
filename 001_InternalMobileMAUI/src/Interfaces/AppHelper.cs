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
