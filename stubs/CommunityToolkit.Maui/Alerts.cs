// Stand-in for CommunityToolkit.Maui's alerts (CommunityToolkit.Maui.Alerts, .Core): a shown toast or
// snackbar appears on the console host's screen until the next action.
using CommunityToolkit.Maui.Core;
using Microsoft.Maui.Host;

namespace CommunityToolkit.Maui.Core
{
    /// <summary>
    /// How long a toast stays on the screen.
    /// </summary>
    public enum ToastDuration
    {
        Short,
        Long,
    }

    /// <summary>
    /// A short message shown over the app.
    /// </summary>
    public interface IAlert
    {
        /// <summary>
        /// Shows the message.
        /// </summary>
        Task Show(CancellationToken token = default);
    }

    /// <summary>
    /// A message shown at the bottom of the screen for a while.
    /// </summary>
    public interface IToast : IAlert
    {
    }

    /// <summary>
    /// A message shown in a bar at the bottom of the screen.
    /// </summary>
    public interface ISnackbar : IAlert
    {
    }
}

namespace CommunityToolkit.Maui.Alerts
{
    /// <summary>
    /// Puts alerts on the host's screen, where they stay until the next action.
    /// </summary>
    internal static class HostScreen
    {
        internal static Task Show(string text, CancellationToken token)
        {
            token.ThrowIfCancellationRequested();
            HostApp.Current?.Toast(text);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// A toast message.
    /// </summary>
    public sealed class Toast : IToast
    {
        private readonly string _text;

        private Toast(string text) => _text = text;

        /// <summary>
        /// Creates a toast; the console shows it until the next action, whatever its duration and text size.
        /// </summary>
        public static IToast Make(string message, ToastDuration duration = ToastDuration.Short, double textSize = 14) => new Toast(message);

        /// <summary>
        /// Puts the toast on the host's screen.
        /// </summary>
        public Task Show(CancellationToken token = default) => HostScreen.Show(_text, token);
    }

    /// <summary>
    /// A snackbar message.
    /// </summary>
    public sealed class Snackbar : ISnackbar
    {
        private readonly string _text;

        private Snackbar(string text) => _text = text;

        /// <summary>
        /// Creates a snackbar; the console shows it until the next action, whatever its duration.
        /// </summary>
        public static ISnackbar Make(string message, TimeSpan? duration = null) => new Snackbar(message);

        /// <summary>
        /// Puts the snackbar on the host's screen.
        /// </summary>
        public Task Show(CancellationToken token = default) => HostScreen.Show(_text, token);
    }
}
