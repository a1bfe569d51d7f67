using InternalMobileMAUI.Models.PelreNorEservicesModels;
using InternalMobileMAUI.Services;
using Mopups.Services;
using Prism.Navigation;
using UserInfo = InternalMobileMAUI.Models.PelreNorEservicesModels.UserInfo;

namespace InternalMobileMAUI.ViewModels
{
    public class ProfilePageViewModel : ViewModelBase, IInitialize
    {
        #region prop
        private IAuthenticationService authenticationService;
        private UserInfo userInfo;

        public UserInfo UserInfo { get=>userInfo; set=>SetProperty(ref userInfo, value); }
        #endregion

        /// <summary>
        /// LoadData is not awaited, so Initialize returns at once. UserInfo can still be null when
        /// the page first binds.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            LoadData();
        }

        private async void LoadData()
        {
        }
    }
}
