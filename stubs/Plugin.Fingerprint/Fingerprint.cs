// Stand-in for Plugin.Fingerprint: the device has a sensor, and the host's user answers each
// authentication through an alert on the page on top ("Touch sensor" or "Cancel").
using Plugin.Fingerprint.Abstractions;

namespace Plugin.Fingerprint.Abstractions
{
    /// <summary>
    /// Whether the device can authenticate with a fingerprint.
    /// </summary>
    public enum FingerprintAvailability
    {
        Available,
    }

    /// <summary>
    /// How an authentication ended.
    /// </summary>
    public enum FingerprintAuthenticationResultStatus
    {
        Unknown,
        Succeeded,
        Failed,
        Canceled,
        TooManyAttempts,
        UnknownError,
    }

    /// <summary>
    /// What the authentication dialog shows.
    /// </summary>
    public class AuthenticationRequestConfiguration
    {
        /// <summary>
        /// Creates the configuration with the dialog's title and the reason shown below it.
        /// </summary>
        public AuthenticationRequestConfiguration(string title, string reason)
        {
            Title = title;
            Reason = reason;
        }

        /// <summary>
        /// The dialog's title.
        /// </summary>
        public string Title { get; }

        /// <summary>
        /// Why the app asks.
        /// </summary>
        public string Reason { get; }
    }

    /// <summary>
    /// The outcome of an authentication.
    /// </summary>
    public class FingerprintAuthenticationResult
    {
        /// <summary>
        /// Whether the user was recognised.
        /// </summary>
        public bool Authenticated => Status == FingerprintAuthenticationResultStatus.Succeeded;

        /// <summary>
        /// How the authentication ended.
        /// </summary>
        public FingerprintAuthenticationResultStatus Status { get; set; }

        /// <summary>
        /// The reason of a failure.
        /// </summary>
        public string ErrorMessage { get; set; }
    }

    /// <summary>
    /// The device's fingerprint sensor.
    /// </summary>
    public interface IFingerprint
    {
        /// <summary>
        /// Whether fingerprint authentication can be used.
        /// </summary>
        Task<FingerprintAvailability> GetAvailabilityAsync(bool allowAlternativeAuthentication = false);

        /// <summary>
        /// Whether fingerprint authentication can be used.
        /// </summary>
        Task<bool> IsAvailableAsync(bool allowAlternativeAuthentication = false);

        /// <summary>
        /// Asks the user to touch the sensor.
        /// </summary>
        Task<FingerprintAuthenticationResult> AuthenticateAsync(AuthenticationRequestConfiguration authRequestConfig);
    }
}

namespace Plugin.Fingerprint
{
    /// <summary>
    /// Gives the device's fingerprint sensor.
    /// </summary>
    public static class CrossFingerprint
    {
        /// <summary>
        /// The device's fingerprint sensor.
        /// </summary>
        public static IFingerprint Current { get; } = new HostFingerprint();
    }

    /// <summary>
    /// The sensor of the console phone: its user answers an alert.
    /// </summary>
    internal sealed class HostFingerprint : IFingerprint
    {
        public Task<FingerprintAvailability> GetAvailabilityAsync(bool allowAlternativeAuthentication = false) =>
            Task.FromResult(FingerprintAvailability.Available);

        public Task<bool> IsAvailableAsync(bool allowAlternativeAuthentication = false) => Task.FromResult(true);

        public async Task<FingerprintAuthenticationResult> AuthenticateAsync(AuthenticationRequestConfiguration authRequestConfig)
        {
            var touched = await TopPage().DisplayAlertAsync(authRequestConfig.Title, authRequestConfig.Reason, "Touch sensor", "Cancel");
            return new FingerprintAuthenticationResult
            {
                Status = touched ? FingerprintAuthenticationResultStatus.Succeeded : FingerprintAuthenticationResultStatus.Canceled,
                ErrorMessage = touched ? null : "Authentication was canceled.",
            };
        }

        private static Page TopPage()
        {
            var root = Application.Current.Windows[0].Page;
            var page = root.Navigation.ModalStack.LastOrDefault() ?? root;
            return page is NavigationPage navigation ? navigation.CurrentPage : page;
        }
    }
}
