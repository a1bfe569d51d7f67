/*
 * Presents an iOS storyboard calendar modally over the current page and relays its DateSelected
 * event to subscribers of OnDateSelected. Show sets the year bounds, the optional preselected date
 * and the range on the view controller, presents it, then hooks the relay. Dispose unhooks the
 * relay, then dismisses and releases the controller. Show replaces calendarPage without disposing
 * the previous one, so calling Dispose between showings is what unsubscribes and dismisses each
 * controller.
 */
using System;
using System.Linq;

namespace InternalMobileMAUI.NativeApi
{
    public partial class HijriDate : IDisposable
    {

        public event EventHandler OnDateSelected;
        /// <summary>
        /// If selectedDate is null, the calendar opens with no preselected date.
        /// </summary>
        public void Show(int minYear = 1430, int MaxYear = 1450, DateTime? selectedDate = null, int range = 0)
        {


            // Get the UIWindow in a way that is compatible with multi-window scenarios for iOS 13.0 and later.
            var window = UIKit.UIApplication.SharedApplication.ConnectedScenes
                .OfType<UIKit.UIWindowScene>()
                .SelectMany(s => s.Windows)
                .FirstOrDefault(w => w.IsKeyWindow);

            // The bundle must contain a storyboard with this name whose initial controller is a
            // HijriCalndar; otherwise the cast throws.
            var mainStoryboard = UIKit.UIStoryboard.FromName("HijriCalndar", null);
             calendarPage = (InternalMobileMAUI.NativeApi.HijriCalndar)mainStoryboard.InstantiateInitialViewController();
            calendarPage.SetModalPresentationStyle(UIKit.UIModalPresentationStyle.OverFullScreen);
            calendarPage.MinYear= minYear;
            calendarPage.MaxYear= MaxYear;
            // Only the date part is passed on, converted to a CFDate.
            calendarPage.selectedDate = selectedDate.HasValue ?
                new CoreFoundation.CFDate(selectedDate.Value.Date) : null;
            calendarPage.range= range;
            APIHelper.GetCurrentPage().NavigationController.PresentViewController(calendarPage, true, null);
            // Subscribed after presenting; Dispose removes this same handler.
            calendarPage.DateSelected += HijriDate_DateSelected;

        }
        private void HijriDate_DateSelected(object sender, EventArgs e)
        {
            // Forwards the calendar's sender and arguments unchanged, and does nothing if there
            // are no subscribers.
            OnDateSelected?.Invoke(sender, e);
        }
    
        public void Dispose()
        {
            // The field is cleared at the end, so a second call does nothing.
            if (calendarPage != null)
            {
                calendarPage.DateSelected -= HijriDate_DateSelected;
                calendarPage.DismissViewController(true, null);
                calendarPage.Dispose();
                calendarPage = null;
            }
        }
    }

}
