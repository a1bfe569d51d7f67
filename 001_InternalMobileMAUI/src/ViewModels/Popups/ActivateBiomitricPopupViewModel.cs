using Prism.Commands;
using Mopups.Services;
using Microsoft.Maui.ApplicationModel;
using CommunityToolkit.Maui.Alerts;
using InternalMobileMAUI.Settings;

namespace InternalMobileMAUI.ViewModels.Popups
{
    /// <summary>
    /// Popup view model that offers to turn on fingerprint sign-in.
    /// </summary>
    public class ActivateBiomitricPopupViewModel : ViewModelBase
    {
        /// <summary>
        /// Accept checks the device and goes on; reject turns fingerprint sign-in off and goes on
        /// to the main page.
        /// </summary>
        public ActivateBiomitricPopupViewModel()
        {
            AcceptCommand = new DelegateCommand(ActivateFingerprint);
            RejectCommand = new DelegateCommand(async () =>
            {
                Setting.IsFingerPrintActive = false;
                await MopupService.Instance.PopAllAsync();
                await GotoMainPage();
            });
        }

        #region Delegate Commands
        private DelegateCommand acceptCommand;
        public DelegateCommand AcceptCommand
        {
            get;
        }

        private DelegateCommand rejectCommand;
        public DelegateCommand RejectCommand
        {
            get;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Both outcomes close the popups and end on the main page; the setting is turned on only
        /// where the device supports it.
        /// </summary>
        private async void ActivateFingerprint()
        {
            // Passing true lets alternative authentication also count as available.
            if (await Plugin.Fingerprint.CrossFingerprint.Current.IsAvailableAsync(true))
            {
                Setting.IsFingerPrintActive = true;
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    await MopupService.Instance.PopAllAsync();
                    await GotoMainPage();
                });
            }
            else
            {
                // Cleared so the stored setting does not claim fingerprint sign-in on a device
                // that cannot offer it.
                Setting.IsFingerPrintActive = false;

                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    // Popups are closed first so the toast and main page are not hidden behind
                    // this popup.
                    await MopupService.Instance.PopAllAsync();
                    await Toast.Make("Fingerprint Not supported by you device.", CommunityToolkit.Maui.Core.ToastDuration.Long).Show();
                    await GotoMainPage();
                });
            }
        }
        #endregion
    }
}
