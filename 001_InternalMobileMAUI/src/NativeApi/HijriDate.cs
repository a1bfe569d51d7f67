using System;
using System.Linq;

namespace InternalMobileMAUI.NativeApi
{
    public partial class HijriDate : IDisposable
    {

        public event EventHandler OnDateSelected;
        public void Show(int minYear = 1430, int MaxYear = 1450, DateTime? selectedDate = null, int range = 0)
        {


            // Get the UIWindow in a way that is compatible with multi-window scenarios for iOS 13.0 and later.
            var window = UIKit.UIApplication.SharedApplication.ConnectedScenes
                .OfType<UIKit.UIWindowScene>()
                .SelectMany(s => s.Windows)
                .FirstOrDefault(w => w.IsKeyWindow);

            var mainStoryboard = UIKit.UIStoryboard.FromName("HijriCalndar", null);
             progressPage = (InternalMobileMAUI.NativeApi.HijriCalndar)mainStoryboard.InstantiateInitialViewController();
            progressPage.SetModalPresentationStyle(UIKit.UIModalPresentationStyle.OverFullScreen);
            progressPage.MinYear= minYear;
            progressPage.MaxYear= MaxYear;
            progressPage.selectedDate = selectedDate.HasValue ?
                new CoreFoundation.CFDate(selectedDate.Value.Date) : null;
            progressPage.range= range;
            APIHelper.GetCurrentPage().NavigationController.PresentViewController(progressPage, true, null);
            progressPage.DateSelected += HijriDate_DateSelected;

        }
        private void HijriDate_DateSelected(object sender, EventArgs e)
        {
            OnDateSelected?.Invoke(sender, e);
        }
    
        public void Dispose()
        {
            if (progressPage != null)
            {
                progressPage.DateSelected -= HijriDate_DateSelected;
                progressPage.DismissViewController(true, null);
                progressPage.Dispose();
                progressPage = null;
            }
        }
    }

}
