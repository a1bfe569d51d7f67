using System;
using Prism.Commands;
using Mopups.Services;
using Microsoft.Maui.ApplicationModel;
using Mopups.Interfaces;
using CommunityToolkit.Maui.Alerts;
using InternalMobileMAUI.Settings;

namespace InternalMobileMAUI.ViewModels.Popups
{
    /// <summary>
    /// Popup view model that offers to turn on fingerprint sign-in.
    /// </summary>
    public class ActivateBiomitricPopupViewModel : ViewModelBase
    {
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
        /// Both outcomes end on the main page. Only the unsupported branch turns the setting off
        /// and closes popups.
        /// </summary>
        private async void ActivateFingerprint()
        {
            // Passing true lets alternative authentication also count as available.
            if (await Plugin.Fingerprint.CrossFingerprint.Current.IsAvailableAsync(true))
            {
                MainThread.BeginInvokeOnMainThread(async () =>
                {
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
