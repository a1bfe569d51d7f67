/*
 * iOS application delegate that hands MAUI startup to MauiProgram.CreateMauiApp.
 */
using Foundation;

namespace InternalMobileMAUI;

[Register("AppDelegate")]
public class AppDelegate : MauiUIApplicationDelegate
{
    public AppDelegate()
    {
    }

    protected override MauiApp CreateMauiApp() => MauiProgram.CreateMauiApp();
}
