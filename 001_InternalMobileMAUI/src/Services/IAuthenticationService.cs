/*
 * Authentication contract that gets and refreshes tokens, reads user details for a given userPv or
 * without one, runs the two password-reset calls and registers devices and their Firebase tokens.
 */
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace InternalMobileMAUI.Services;

public interface IAuthenticationService
{
    Task<ResultMessage<TokenResult>> Token(string username, string password);
    /// <summary>
    /// Takes no arguments, so what it refreshes must come from state the implementation keeps.
    /// </summary>
    Task<ResultMessage<TokenResult>> RefreshToken();
    Task<UserInfo> GetUserInfo(string userPv);
    Task<UserInfo> GetUserInfo();
    Task<UserInfo> GetUserInfoWithClaims();
    /// <summary>
    /// Unlike ResetPwdCheckUser, which returns a ResultMessage&lt;string&gt;, this returns a bare
    /// ActionStatus.
    /// </summary>
    Task<ActionStatus> ResetPassword(ResetPasswordInfo info);
    Task<ResultMessage<string>> ResetPwdCheckUser(ResetPasswordInfo info);
    Task<GenericResponse<UserDevice>> CheckAddUserDevice(UserDevice userDevice);
    Task<GenericResponse<UserDevice>> SetFirebaseToken(UserDevice userDevice);
    Task<List<UserDevice>> GetAllDevices(string userpv, bool? isDeleted = null);
    /// <summary>
    /// Reads the signed-in user's details from the gateway and stores them in Setting.UserInfo.
    /// </summary>
    Task UpdateUserInfo();
}
