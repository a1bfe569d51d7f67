using Foundation;

namespace InternalMobileMAUI;

/// <summary>
/// Exposes the class to Objective-C under the name AppDelegate.
/// </summary>
[Register("AppDelegate")]
public class AppDelegate : MauiUIApplicationDelegate
{
    public AppDelegate()
    {
    }
}
