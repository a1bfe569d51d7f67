using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using InternalMobileMAUI.Helpers;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using InternalMobileMAUI.Settings;


namespace InternalMobileMAUI.Services
{
    public class AuthenticationService : IAuthenticationService
    {
        public AuthenticationService()
        {
           
        }

        /// <summary>
        /// The token address: ApiRoutes.Token, or the gateway that API_BASE_ADDRESS names.
        /// </summary>
        private static string TokenRoute => Environment.GetEnvironmentVariable("API_BASE_ADDRESS") ?? ApiRoutes.Token;

        /// <summary>
        /// Gets a token for the user name and password and stores it (Setting.SetToken); null when
        /// they are refused.
        /// </summary>
        public async Task<ResultMessage<TokenResult>> Token(string username, string password)
        {           
            var additionalParameters = new Dictionary<string, string>
            {
                ["grant_type"] = "password",
                ["username"] = username,
                ["password"] = password
            };

            var response = await RestClient<TokenResult>.PostFormData(TokenRoute, additionalParameters);
            if (response?.IsSucceed == true)
                Setting.SetToken(response.Data);
            return response;
        }

        /// <summary>
        /// Exchanges the stored refresh token for a new token and stores it.
        /// </summary>
        public async Task<ResultMessage<TokenResult>> RefreshToken()
        {
            var response = await RestClient<TokenResult>.PostFormData(TokenRoute, new Dictionary<string, string> { ["grant_type"] = "refresh_token", ["refresh_token"] = Setting.RefreshToken });
            if (response?.IsSucceed == true)
                Setting.SetToken(response.Data);
            return response;
        }

        /// <summary>
        /// Reads the signed-in user's details from the gateway and stores them.
        /// </summary>
        public async Task UpdateUserInfo()
        {
            var info = await GetUserInfo();
            if (info != null)
            {
                Setting.UserInfo = info;
                Setting.UserPV = info.Code;
                Setting.UserId = info.UserID;
            }
        }




        public async Task<GenericResponse<UserDevice>> CheckAddUserDevice(UserDevice userDevice)
        {
            var response = await RestClient<GenericResponse<UserDevice>>.Post(ApiRoutes.User.CheckAddUserDevice, userDevice);
            return response?.Item;
        }

        public async Task<GenericResponse<UserDevice>> SetFirebaseToken(UserDevice userDevice)
        {
            var response = await RestClient<GenericResponse<UserDevice>>.Post(ApiRoutes.User.SetFirebaseToken, userDevice);
            return response?.Item;
        }

        /// <summary>
        /// A null isDeleted formats as an empty string, so the query goes out as "isDeleted="
        /// with no value. True or false goes out as "True" or "False".
        /// </summary>
        public async Task<List<UserDevice>> GetAllDevices(string userpv, bool? isDeleted=null)
        {
            var response = await RestClient<List<UserDevice>>.Get(string.Format(ApiRoutes.User.GetAllDevices, userpv, isDeleted));
            // A failed status gives null rather than an empty list.
            if (response?.IsSuccessStatusCode == true)
                return response.Item;
            else
                return null;
        }

        /// <summary>
        /// Returns null whenever Item is null, whatever the status code was.
        /// </summary>
        public async Task<UserInfo?> GetUserInfo()
        {
            var response = await RestClient<UserInfo>.Get(ApiRoutes.User.GetUserInfo);
            if (response?.Item != null)
                return response.Item;
            else
                return null;
        }

        public async Task<UserInfo?> GetUserInfo(string userPv)
        {
            var response = await RestClient<UserInfo>.Get(string.Format(ApiRoutes.User.GetUserInfoById, userPv));
            if (response?.Item != null)
                return response.Item;
            else
                return null;
        }

        /// <summary>
        /// Takes no arguments; the user is the one the token names, read with its claims.
        /// </summary>
        public async Task<UserInfo?> GetUserInfoWithClaims()
        {
            var response = await RestClient<UserInfo>.Get(ApiRoutes.User.GetUserInfoWithClaims);
            if (response?.Item != null)
                return response.Item;
            else
                return null;
        }

        public async Task<ActionStatus> ResetPassword(ResetPasswordInfo info)
        {
            var response = await RestClient<ActionStatus>.Post(ApiRoutes.User.ResetPwd, info);
            return response?.Item;
        }

        public async Task<ResultMessage<string>> ResetPwdCheckUser(ResetPasswordInfo restInfo)
        {
            return  await RestClient<string>.Post(ApiRoutes.User.ResetPwdCheckUser, restInfo);
        }
    }
}
