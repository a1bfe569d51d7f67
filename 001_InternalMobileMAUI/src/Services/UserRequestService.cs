using CommunityToolkit.Maui.Core.Extensions;
using InternalMobileMAUI.CommonClasses.Constants;
using InternalMobileMAUI.Contracts.ExternalServices;
using InternalMobileMAUI.Contracts.ExternalServices.Refit;
using InternalMobileMAUI.Models;

namespace InternalMobileMAUI.Services
{
    public class UserRequestService : IUserRequestService
    {
        #region Constructor

        /// <summary>
        /// Parameterless and stateless, so creating an instance needs no registered dependencies or
        /// prior setup.
        /// </summary>
        public UserRequestService()
        {
          
        }
        #endregion
    }
}
