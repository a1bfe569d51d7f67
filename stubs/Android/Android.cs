// Stand-in for the Android binding (Android.App.ApplicationAttribute, Android.Runtime.JniHandleOwnership)
// and MAUI's Android application class (Microsoft.Maui.MauiApplication), which MainApplication.cs names.
using Android.Runtime;

namespace Android.App
{
    /// <summary>
    /// Marks the class the Android manifest names as the application.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
    }
}

namespace Android.Runtime
{
    /// <summary>
    /// What the managed object does with the native handle it is created for.
    /// </summary>
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
    }
}

namespace Microsoft.Maui
{
    /// <summary>
    /// The Android application: builds the MauiApp.
    /// </summary>
    public abstract class MauiApplication
    {
        /// <summary>
        /// Creates the managed object of the native application.
        /// </summary>
        protected MauiApplication(IntPtr handle, JniHandleOwnership ownership)
        {
        }

        /// <summary>
        /// Builds the app.
        /// </summary>
        protected abstract MauiApp CreateMauiApp();
    }
}
