using InternalMobileMAUI.Models.PelreNorEservicesModels;
using InternalMobileMAUI.Services;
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
        /// The "UserInfo" sent, if any, shows at once. LoadData is not awaited, so Initialize
        /// returns before the gateway's details replace it.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            UserInfo = parameters.GetValue<UserInfo>("UserInfo");
            LoadData();
        }

        private async void LoadData()
        {
            UserInfo = await authenticationService.GetUserInfo() ?? UserInfo;
        }
    }
}
