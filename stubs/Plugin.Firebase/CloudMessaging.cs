// Stand-in for Plugin.Firebase's cloud messaging (Plugin.Firebase.CloudMessaging): this install's token
// is a GUID kept in a file under the app's data folder, made on first use; topics are kept in memory.
using Plugin.Firebase.CloudMessaging.EventArgs;

namespace Plugin.Firebase.CloudMessaging
{
    /// <summary>
    /// This device's registration for push messages.
    /// </summary>
    public interface IFirebaseCloudMessaging
    {
        /// <summary>
        /// Raised when the device gets a new token.
        /// </summary>
        event EventHandler<FCMTokenChangedEventArgs> TokenChanged;

        /// <summary>
        /// Raised when a push message arrives.
        /// </summary>
        event EventHandler<FCMNotificationReceivedEventArgs> NotificationReceived;

        /// <summary>
        /// Hands a push message that arrived to the app (the device calls it).
        /// </summary>
        void OnNotificationReceived(FCMNotification fcmNotification);

        /// <summary>
        /// The device's token, which the app's server sends messages to.
        /// </summary>
        Task<string> GetTokenAsync();

        /// <summary>
        /// Receives the messages sent to the topic.
        /// </summary>
        Task SubscribeToTopicAsync(string topic);

        /// <summary>
        /// Stops receiving the messages sent to the topic.
        /// </summary>
        Task UnsubscribeFromTopicAsync(string topic);
    }

    /// <summary>
    /// Gives the device's messaging registration.
    /// </summary>
    public static class CrossFirebaseCloudMessaging
    {
        /// <summary>
        /// The device's messaging registration.
        /// </summary>
        public static IFirebaseCloudMessaging Current { get; } = new InstallMessaging();
    }

    /// <summary>
    /// A push message.
    /// </summary>
    public class FCMNotification
    {
        /// <summary>
        /// Creates the message with its data.
        /// </summary>
        public FCMNotification(IDictionary<string, string> data) => Data = data;

        /// <summary>
        /// The key-value data the message carries.
        /// </summary>
        public IDictionary<string, string> Data { get; }
    }

    /// <summary>
    /// The registration of this install: a GUID token in a file of the data folder.
    /// </summary>
    internal sealed class InstallMessaging : IFirebaseCloudMessaging
    {
        private readonly HashSet<string> _topics = new();

        public event EventHandler<FCMTokenChangedEventArgs> TokenChanged;

        public event EventHandler<FCMNotificationReceivedEventArgs> NotificationReceived;

        public void OnNotificationReceived(FCMNotification fcmNotification) =>
            NotificationReceived?.Invoke(this, new FCMNotificationReceivedEventArgs(fcmNotification));

        public async Task<string> GetTokenAsync()
        {
            var path = Path.Combine(FileSystem.Current.AppDataDirectory, "fcm-token.txt");
            if (File.Exists(path))
                return await File.ReadAllTextAsync(path);
            var token = Guid.NewGuid().ToString("N");
            await File.WriteAllTextAsync(path, token);
            TokenChanged?.Invoke(this, new FCMTokenChangedEventArgs(token));
            return token;
        }

        public Task SubscribeToTopicAsync(string topic)
        {
            lock (_topics)
                _topics.Add(topic ?? throw new ArgumentNullException(nameof(topic)));
            return Task.CompletedTask;
        }

        public Task UnsubscribeFromTopicAsync(string topic)
        {
            lock (_topics)
                _topics.Remove(topic ?? throw new ArgumentNullException(nameof(topic)));
            return Task.CompletedTask;
        }
    }
}

namespace Plugin.Firebase.CloudMessaging.EventArgs
{
    /// <summary>
    /// The new token of TokenChanged.
    /// </summary>
    public class FCMTokenChangedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Creates the arguments for the token.
        /// </summary>
        public FCMTokenChangedEventArgs(string token) => Token = token;

        /// <summary>
        /// The device's new token.
        /// </summary>
        public string Token { get; }
    }

    /// <summary>
    /// A push message that arrived.
    /// </summary>
    public class FCMNotificationReceivedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Creates the arguments for the message.
        /// </summary>
        public FCMNotificationReceivedEventArgs(FCMNotification notification) => Notification = notification;

        /// <summary>
        /// The message.
        /// </summary>
        public FCMNotification Notification { get; }
    }
}
