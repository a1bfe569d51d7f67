// Stand-in for the iOS bindings the app's start names: UIKit.UIApplication.Main, Foundation.RegisterAttribute
// and MAUI's iOS application delegate, which here builds the app and runs it on the console host.
namespace Foundation
{
    /// <summary>
    /// Names a class for the Objective-C runtime; nothing reads it here.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) => Name = name;

        public string Name { get; }
    }
}

namespace UIKit
{
    public class UIApplication
    {
        /// <summary>
        /// The running app: the console phone has one scene whose only window is the key window.
        /// </summary>
        public static UIApplication SharedApplication { get; } = new();

        /// <summary>
        /// The app's scenes.
        /// </summary>
        public UIScene[] ConnectedScenes { get; } = { new UIWindowScene(new UIWindow { IsKeyWindow = true }) };

        /// <summary>
        /// Creates the application delegate and runs the app on the console until `quit`.
        /// </summary>
        public static void Main(string[] args, string principalClassName, Type delegateClass)
        {
            var appDelegate = (Microsoft.Maui.MauiUIApplicationDelegate)Activator.CreateInstance(delegateClass);
            var host = appDelegate.FinishedLaunching();
            host.Run(Console.In, Console.Out);
        }
    }
}

namespace Microsoft.Maui
{
    using Microsoft.Maui.Host;

    /// <summary>
    /// The iOS application delegate: builds the MauiApp and opens its window.
    /// </summary>
    public abstract class MauiUIApplicationDelegate
    {
        protected abstract MauiApp CreateMauiApp();

        public HostApp FinishedLaunching() => HostApp.Start(CreateMauiApp);
    }
}
