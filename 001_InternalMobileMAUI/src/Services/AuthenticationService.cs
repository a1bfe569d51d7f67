using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;


namespace InternalMobileMAUI.Services
{
    public class AuthenticationService : IAuthenticationService
    {
        public AuthenticationService()
        {
           
        }

        /// <summary>
        /// Credentials are folded into the device-info payload with a fixed "EN" language ID, and
        /// sent through the encrypting post rather than as a plain object.
        /// </summary>
        public async Task<ResultMessage<TokenResult>> Authenticate(string username, string password)
        {           
            var additionalParameters = new
            {
                LanguageID = "EN",
                Username = username,
                Password = password
            };

            string deviceInfo = BaseService.GetDeviceInfo(additionalParameters);

            var response = await BaseService.GetHttpClientAsSecondClient().PostApiAndEncryptRequest<ResultMessage<TokenResult>>("api/authentication/login", deviceInfo);
            return response;
        }




        public async Task<GenericResponse<UserDevice>> SaveUserDevice(UserDevice userDevice)
        {
            var response = await BaseService.GetHttpClientAsSecondClient().PostApiObjectSecond<GenericResponse<UserDevice>>("api/device", userDevice);
            return response.Item;
        }

        /// <summary>
        /// A null isDeleted interpolates as an empty string, so the query goes out as "deleted="
        /// with no value. True or false goes out as "True" or "False".
        /// </summary>
        public async Task<List<UserDevice>> GetByUserPv(string userpv, bool? isDeleted=null)
        {
            var response = await BaseService.GetHttpClientAsSecondClient()
                .GetApiObjectSecond<ResultMessage<List<UserDevice>>>($"api/device/getByUserPv/{userpv}?deleted={isDeleted}");
            // A failed status gives null rather than an empty list.
            if (response.IsSuccessStatusCode)
                return response.Item;
            else
                return null;
        }

        /// <summary>
        /// Returns null whenever Item is null, whatever the status code was.
        /// </summary>
        public async Task<UserInfo?> ConfirmUser()
        {
            var response = await BaseService.GetHttpClientAsSecondClient().GetApiObjectSecond<ResultMessage<UserInfo>>($"api/user/confirmuser");
            if (response.Item != null)
                return response.Item;
            else
                return null;
        }

        public async Task<UserInfo?> GetUserByUserPV(string userPv)
        {
            var response = await BaseService.GetHttpClientAsSecondClient().GetApiObjectSecond<ResultMessage<UserInfo>>($"api/user/{userPv}");
            if (response.Item != null)
                return response.Item;
            else
                return null;
        }

        /// <summary>
        /// Takes no arguments; neither a user PV nor a phone number is put in the URL.
        /// </summary>
        public async Task<UserInfo?> GetUserByUserPVAndPhoneNumber()
        {
            var response = await BaseService.GetHttpClientAsSecondClient().GetApiObjectSecond<ResultMessage<UserInfo>>($"api/user/getuserbyuserpvandphonenumber");
            if (response.Item != null)
                return response.Item;
            else
                return null;
        }

        public async Task<ActionStatus> ResetPassword(ResetPasswordInfo info)
        {
            // Posts through the dedicated reset-password method rather than the general object
            // post.
            var response = await BaseService.GetHttpClientAsSecondClient().PostApiForResetPassword<ResultMessage<ActionStatus>>("api/user/resetpassword", info);
            return response.Item;
        }

        public async Task<ResultMessage<string>> UpdatePasswordForOTP(ResetPasswordInfo restInfo)
        {
            // These member names, including the lower-case username, are passed to GetDeviceInfo
            // as they stand.
            var additionalParameters = new
            {
                username = restInfo.UserPV,
                Password = restInfo.NewPassword,
                PhoneNumber = restInfo.PhoneNumber
            };

            string deviceInfo = BaseService.GetDeviceInfo(additionalParameters);
            return  await BaseService.GetHttpClientAsSecondClient().PostApiAndEncryptRequest<ResultMessage<string>>("api/user/updatepasswordwithPNandPV", deviceInfo);
        }
    }
}
