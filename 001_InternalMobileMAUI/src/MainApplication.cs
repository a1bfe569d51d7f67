/*
 * Android application class: the runtime creates it through the handle constructor, and it hands
 * app construction to MauiProgram.CreateMauiApp.
 */
namespace InternalMobileMAUI
{

    using Android.App;
    using Android.Runtime;

    [Application]
    public class MainApplication : MauiApplication
    {
        public MainApplication(IntPtr handle, JniHandleOwnership ownership)
            : base(handle, ownership)
        {
        }

        protected override MauiApp CreateMauiApp() => MauiProgram.CreateMauiApp();


    }
}
