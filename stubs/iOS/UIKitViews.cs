// Stand-in for the iOS UIKit binding: the picker, view controller, storyboard and window scene types
// that the app's iOS files (NumberPickerHandler.cs, NativeApi/HijriDate.cs) name. Plain objects: the
// console host shows MAUI pages, not these.
using System.Reflection;
using Foundation;

namespace UIKit
{
    /// <summary>
    /// The native spinning-wheel picker.
    /// </summary>
    public class UIPickerView
    {
    }

    /// <summary>
    /// Tells a picker how many wheels and rows it has.
    /// </summary>
    public abstract class UIPickerViewDataSource
    {
        /// <summary>
        /// The number of wheels.
        /// </summary>
        public abstract nint GetComponentCount(UIPickerView pickerView);

        /// <summary>
        /// The number of rows of one wheel.
        /// </summary>
        public abstract nint GetRowsInComponent(UIPickerView pickerView, nint component);
    }

    /// <summary>
    /// Receives a picker's events.
    /// </summary>
    public class UIPickerViewDelegate
    {
        /// <summary>
        /// Called when the user settles a wheel on a row.
        /// </summary>
        public virtual void Selected(UIPickerView pickerView, nint row, nint component)
        {
        }
    }

    /// <summary>
    /// How a presented view controller covers the screen.
    /// </summary>
    public enum UIModalPresentationStyle
    {
        FullScreen = 0,
        OverFullScreen = 5,
    }

    /// <summary>
    /// Manages one screen of content; it can present another controller over itself.
    /// </summary>
    public class UIViewController : IDisposable
    {
        private UIViewController _presented;
        private UIViewController _presenting;

        /// <summary>
        /// The navigation controller this controller is shown in, if any.
        /// </summary>
        public UINavigationController NavigationController { get; internal set; }

        /// <summary>
        /// How this controller covers the screen when it is presented.
        /// </summary>
        public UIModalPresentationStyle ModalPresentationStyle { get; set; }

        /// <summary>
        /// Shows the controller over this one, then runs the completion handler. As on iOS, nothing
        /// happens while this controller already presents one.
        /// </summary>
        public void PresentViewController(UIViewController viewControllerToPresent, bool animated, Action completionHandler)
        {
            if (_presented != null)
                return;
            _presented = viewControllerToPresent;
            viewControllerToPresent._presenting = this;
            completionHandler?.Invoke();
        }

        /// <summary>
        /// Dismisses the controller this one presents, else this one from its presenter, then runs the
        /// completion handler.
        /// </summary>
        public void DismissViewController(bool animated, Action completionHandler)
        {
            var presenter = _presented != null ? this : _presenting;
            if (presenter != null)
            {
                presenter._presented._presenting = null;
                presenter._presented = null;
            }
            completionHandler?.Invoke();
        }

        /// <summary>
        /// Releases the controller.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Subclasses release their resources here.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }
    }

    /// <summary>
    /// A controller that shows a stack of controllers.
    /// </summary>
    public class UINavigationController : UIViewController
    {
        /// <summary>
        /// Creates the navigation controller with its first controller.
        /// </summary>
        public UINavigationController(UIViewController rootViewController) => rootViewController.NavigationController = this;
    }

    /// <summary>
    /// A storyboard: a design whose initial view controller the app creates.
    /// </summary>
    public class UIStoryboard
    {
        private readonly string _name;

        private UIStoryboard(string name) => _name = name;

        /// <summary>
        /// Opens the storyboard of the given name.
        /// </summary>
        public static UIStoryboard FromName(string name, NSBundle storyboardBundleOrNil) => new(name);

        /// <summary>
        /// Creates the storyboard's initial view controller: the loaded UIViewController class
        /// registered under the storyboard's name (its [Register] name or class name), else null.
        /// </summary>
        public UIViewController InstantiateInitialViewController()
        {
            var type = AppDomain.CurrentDomain.GetAssemblies()
                .SelectMany(a =>
                {
                    try
                    {
                        return a.GetTypes();
                    }
                    catch (ReflectionTypeLoadException ex)
                    {
                        return ex.Types.Where(t => t != null).ToArray();
                    }
                })
                .FirstOrDefault(t => typeof(UIViewController).IsAssignableFrom(t) && !t.IsAbstract
                    && (t.GetCustomAttribute<RegisterAttribute>()?.Name ?? t.Name) == _name);
            return type == null ? null : (UIViewController)Activator.CreateInstance(type);
        }
    }

    /// <summary>
    /// One instance of the app's user interface.
    /// </summary>
    public class UIScene
    {
    }

    /// <summary>
    /// A scene that holds windows.
    /// </summary>
    public class UIWindowScene : UIScene
    {
        internal UIWindowScene(params UIWindow[] windows) => Windows = windows;

        /// <summary>
        /// The scene's windows.
        /// </summary>
        public UIWindow[] Windows { get; }
    }

    /// <summary>
    /// A window of a scene.
    /// </summary>
    public class UIWindow
    {
        /// <summary>
        /// Whether this window receives the keyboard and other non-touch events.
        /// </summary>
        public bool IsKeyWindow { get; internal set; }
    }
}
