/*
 * Highlights one entry in the side menu and turns menu commands into navigation. A selection
 * arrives either through Initialize, which reads the "page" navigation parameter, or through
 * SelectMenuCommand, and both go through SetColorOnSelect. SetColorOnSelect resets all ten opacity
 * fields to 0.2, sets the chosen one to 1, then raises one change notification for everything. The
 * close, logout and settings commands only navigate. CurrentPage is backed by a static field, so
 * its value is shared by every instance of this view model.
 */
using InternalMobileMAUI.Helpers;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Services;
using InternalMobileMAUI.Views;
using Prism.Commands;
using Prism.Ioc;
using Prism.Navigation;
using System.Diagnostics;

namespace InternalMobileMAUI.ViewModels
{
    public class MenuPageViewModel : ViewModelBase, IInitialize
    {
        #region prop
        /// <summary>
        /// Each command is created once in the constructor and exposed through a get-only property,
        /// so bindings always see the same instance.
        /// </summary>
        private DelegateCommand<string> selectMenuCommand;
        private DelegateCommand closeCommand;
        private DelegateCommand logoutCommand;
        private DelegateCommand settingsCmd;

        public DelegateCommand<string> SelectMenuCommand { get=> selectMenuCommand; }
        public DelegateCommand CloseCommand { get=>closeCommand; }
        public DelegateCommand LogoutCommand { get=>logoutCommand; }
        public DelegateCommand SettingsCmd { get=>settingsCmd; }

        /// <summary>
        /// SetColorOnSelect and ClearSelectedColor write these fields directly and skip
        /// SetProperty. The bulk notification at the end of SetColorOnSelect is what makes the view
        /// pick up the new values.
        /// </summary>
        private double homeOpacity;
        private double requestsOpacity;
        private double inboxOpacity;
        private double t3amimOpacity;
        private double servicesOpacity;
        private double profileOpacity;
        private double searchOpacity;
        private double complaintsOpacity;
        private double privacyPolicyOpacity;
        private double notificationOpacity;
        /// <summary>
        /// Static, so a value set through any instance is seen by all of them. SetProperty compares
        /// against this shared value.
        /// </summary>
        private static string _currentPage;
        public string CurrentPage { get => _currentPage; set => SetProperty(ref _currentPage, value); }

        public double HomeOpacity { get=>homeOpacity; set=>SetProperty(ref homeOpacity, value); }
        public double RequestsOpacity { get=>requestsOpacity; set=>SetProperty(ref requestsOpacity, value); }
        public double InboxOpacity { get=>inboxOpacity; set=>SetProperty(ref inboxOpacity, value); }
        public double T3amimOpacity { get=>t3amimOpacity; set=>SetProperty(ref t3amimOpacity, value); }
        public double ServicesOpacity { get=>servicesOpacity; set=>SetProperty(ref servicesOpacity, value); }
        public double ProfileOpacity { get=>profileOpacity; set=>SetProperty(ref profileOpacity, value); }
        public double SearchOpacity { get=>searchOpacity; set=>SetProperty(ref searchOpacity, value); }
        public double ComplaintsOpacity { get=>complaintsOpacity; set=>SetProperty(ref complaintsOpacity, value); }
        public double PrivacyPolicyOpacity { get=>privacyPolicyOpacity; set=>SetProperty(ref privacyPolicyOpacity, value); }
        public double NotificationOpacity { get=>notificationOpacity; set=>SetProperty(ref notificationOpacity, value); }
        #endregion

        public MenuPageViewModel()
        {
            // The opacity fields default to 0, so every item reads 0 until SetColorOnSelect runs
            // for the first time.
            selectMenuCommand = new DelegateCommand<string>(SelectMenuCommandExecute);
            closeCommand = new DelegateCommand(CloseCommandExecute);
            logoutCommand = new DelegateCommand(LogoutCommandExecute);
            settingsCmd = new DelegateCommand(SettingsCmdExcute);
        }

        /// <summary>
        /// Highlights the section the menu was opened for: the "page" the menu navigated to, else
        /// Home, which opens the menu.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            SetColorOnSelect(parameters.GetValue<string>("page") ?? "Home");
        }

        /// <summary>
        /// Gives the named item opacity 1 and every other item 0.2. An unknown name leaves all
        /// items at 0.2. Backing fields are written directly, then every property is announced
        /// changed once.
        /// </summary>
        public void SetColorOnSelect(string page)
        {
            // Resetting first keeps exactly one item at 1. Without it, the previously selected
            // item would stay at 1 beside the new one.
            ClearSelectedColor();

            // The match is exact and case-sensitive. For example, "ReqList" lights the requests
            // item, while "home" or "Requests" falls to default and leaves every item at 0.2.
            switch (page)
            {
                case "Home":
                    homeOpacity = 1;
                    break;
                case "ReqList":
                    requestsOpacity = 1;
                    break;
                case "Inbox":
                    inboxOpacity = 1;
                    break;
                case "T3amim":
                    t3amimOpacity = 1;
                    break;
                case "Services":
                    servicesOpacity = 1;
                    break;
                case "Complaints":
                    complaintsOpacity = 1;
                    break;
                case "Profile":
                    profileOpacity = 1;
                    break;
                case "Search":
                    searchOpacity = 1;
                    break;
                case "PrivacyPolicy":
                    privacyPolicyOpacity = 1;
                    break;
                case "Notification":
                    notificationOpacity = 1;
                    break;
                default:
                    break;
            }
            // By the INotifyPropertyChanged convention, an empty property name means all
            // properties changed. This one call refreshes all ten opacities, and also CurrentPage.
            RaisePropertyChanged(string.Empty);
        }

        /// <summary>
        /// Only writes the fields and raises nothing. The caller must announce the change.
        /// </summary>
        private void ClearSelectedColor()
        {
            homeOpacity = 0.2;
            requestsOpacity = 0.2;
            inboxOpacity = 0.2;
            t3amimOpacity = 0.2;
            servicesOpacity = 0.2;
            complaintsOpacity = 0.2;
            profileOpacity = 0.2;
            searchOpacity = 0.2;
            privacyPolicyOpacity = 0.2;
            notificationOpacity = 0.2;
        }

        /// <summary>
        /// The highlight is updated before navigation starts. The same name is passed on as the
        /// "page" query parameter, which is the key Initialize reads.
        /// </summary>
        private async void SelectMenuCommandExecute(string page)
        {
            Debug.WriteLine("Menue opened");
            SetColorOnSelect(page);

            // The name becomes a route. For example, "Home" gives
            // "/MainPage/NavigationPage/HomePage". The leading slash makes the navigation
            // absolute and replaces the stack. A page registered as {page}Page must exist.
            await NavigationService.NavigateAsync($"/{nameof(MainPage)}/NavigationPage/{page}Page?page={page}");
        }

        private async void CloseCommandExecute()
        {
            Debug.WriteLine("Menue closed");
            // Pops the menu off the navigation stack without changing any selection state.
            await NavigationService.GoBackAsync();
        }

        private async void LogoutCommandExecute()
        {
            // The logged-in flag is cleared before MauiProgram.Logout is called and before any
            // navigation happens.
            AppData.IsLoggedIn = false;
            MauiProgram.Logout();

            var navigationParams = new NavigationParameters();
            navigationParams.Add("logout", true);
            // The leading slash makes this an absolute route, so the stack is replaced by a modal
            // LoginPage that receives "logout" = true. The navigation result is discarded.
            _ = await NavigationService.NavigateAsync("/LoginPage", navigationParams, useModalNavigation: true, animated: true);
        }

        private async void SettingsCmdExcute()
        {
            // There is no leading slash, so the settings page is pushed modally on top of the
            // current stack instead of replacing it.
            await NavigationService.NavigateAsync($"{nameof(SettingsPage)}", useModalNavigation: true);
        }
    }
}
