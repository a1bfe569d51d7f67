using Newtonsoft.Json;
using UIKit;

namespace InternalMobileMAUI;

public class Program
{
    #region Fields

    private static string _firebaseUrl;

    #endregion

    // This is the main entry point of the application.
    private static void Main(string[] args)
    {

        // Registered before UIApplication.Main, which does not return, so crashes after this point
        // still reach the exception file.
        AppDomain.CurrentDomain.UnhandledException += delegate (object sender, UnhandledExceptionEventArgs e)
        {
            HandleGlobalException((Exception)e.ExceptionObject);
        };

        // Raised when a faulted task is collected without its exception being observed, such as
        // one started by Task.Run.
        TaskScheduler.UnobservedTaskException += delegate (object sender, UnobservedTaskExceptionEventArgs e)
        {
            HandleGlobalException(e.Exception);
        };

        // if you want to use a different Application Delegate class from "AppDelegate"
        // you can specify it here.
        UIApplication.Main(args, null, typeof(AppDelegate));
    }

    private static void HandleGlobalException(Exception ex)
    {
        App.CreateExceptionFile(ex);
    }
}
