using CoreFoundation;
using Foundation;
using UIKit;

namespace InternalMobileMAUI.NativeApi
{
    /// <summary>
    /// The native Hijri calendar screen, the initial controller of the HijriCalndar storyboard.
    /// </summary>
    [Register("HijriCalndar")]
    public class HijriCalndar : UIViewController
    {
        public int MinYear { get; set; }
        public int MaxYear { get; set; }
        public CFDate selectedDate { get; set; }
        public int range { get; set; }

        /// <summary>
        /// Raised when the user picks a day.
        /// </summary>
        public event EventHandler DateSelected;

        public void SetModalPresentationStyle(UIModalPresentationStyle style) => ModalPresentationStyle = style;
    }

    public partial class HijriDate
    {
        private HijriCalndar calendarPage;
    }

    /// <summary>
    /// The native side of the current page.
    /// </summary>
    public static class APIHelper
    {
        private static UIViewController root;

        /// <summary>
        /// The controller of the page on top, inside its navigation controller.
        /// </summary>
        public static UIViewController GetCurrentPage()
        {
            if (root == null)
            {
                root = new UIViewController();
                _ = new UINavigationController(root);
            }
            return root;
        }

        /// <summary>
        /// Shows or hides the busy indicator of the page on top.
        /// </summary>
        public static void ManageActivityInidicator(bool show)
        {
            if (Application.Current?.Windows.FirstOrDefault()?.Page is Page page)
                page.IsBusy = show;
        }
    }

    /// <summary>
    /// What the location check reports about where and when the user signs in.
    /// </summary>
    public class LocationCheckModel_Generic
    {
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public string RestrictSignIn { get; set; }
        public string DayNo { get; set; }
        public string DayName { get; set; }
        public string ZoneNo { get; set; }
        public string ZoneTypeDet { get; set; }
        public string CheckInsOnly { get; set; }
        public string RestrictSignInGPS { get; set; }
        public string Message { get; set; }
        public string Comment { get; set; }
    }
}
