/*
 * Gives a page one command that opens an app store listing through the MAUI Launcher, with the
 * address chosen by the operating system the app is running on.
 */
using Prism.Commands;
using Prism.Mvvm;

namespace InternalMobileMAUI.ViewModels
{
    public class NewAppVersionPageViewModel : BindableBase
    {
        #region Navegator
        private DelegateCommand updateCmd;
        public DelegateCommand UpdateCmd
        {
            get => updateCmd;
            set { updateCmd = value; }
        }
        #endregion

        public NewAppVersionPageViewModel()
        {
            UpdateCmd = new DelegateCommand(UpdateCmdExcute);
        }

        private async void UpdateCmdExcute()
        {
            // Android gets the Play Store page, iOS gets the App Store page, and any other
            // platform gets the web address. The boolean returned by TryOpenAsync is discarded.
            if (OperatingSystem.IsAndroid())
            {
                _ = await Launcher.TryOpenAsync(@"https://play.google.com/store/apps/details?id=com.example.storeapp");
            }
            else if (OperatingSystem.IsIOS())
            {
                _ = await Launcher.TryOpenAsync(@"https://itunes.apple.com/us/app/storeapp/id0000000000");
            }
            else
            {
                _ = await Launcher.TryOpenAsync(@"https://storeapp.example");
            }
        }

    }
}
