// Stand-in for Plugin.Firebase's crash reporting (Plugin.Firebase.Crashlytics): messages are appended to
// a crash log file under the app's data folder.
namespace Plugin.Firebase.Crashlytics
{
    /// <summary>
    /// The app's crash report.
    /// </summary>
    public interface IFirebaseCrashlytics
    {
        /// <summary>
        /// Adds a message to the crash report.
        /// </summary>
        void Log(string message);
    }

    /// <summary>
    /// Gives the app's crash report.
    /// </summary>
    public static class CrossFirebaseCrashlytics
    {
        /// <summary>
        /// The app's crash report.
        /// </summary>
        public static IFirebaseCrashlytics Current { get; } = new FileCrashlytics();
    }

    /// <summary>
    /// Keeps the crash report in crashlytics.log under the data folder.
    /// </summary>
    internal sealed class FileCrashlytics : IFirebaseCrashlytics
    {
        public void Log(string message)
        {
            var path = Path.Combine(FileSystem.Current.AppDataDirectory, "crashlytics.log");
            lock (this)
                File.AppendAllText(path, $"{DateTime.Now:O} {message}{Environment.NewLine}");
        }
    }
}
