/*
 * Declares the version checks the app can request: a version's status per platform, the current
 * version, whether this build is blocked, blocked versions, and the OTP setting.
 */
using InternalMobileMAUI.Enums;
using InternalMobileMAUI.Models;

namespace InternalMobileMAUI.Services
{
    public interface IVersionControlService
    {
        Task<ResultMessage<string[]>> GetVersionStatus(string version, Device_OS platform, string message = "");
        Task<ResultMessage<string>> Currentversion();
        Task<ResultMessage<bool>> IsBlocked();
        Task<ResultMessage<string[]>> BlcockedVersion();
        Task<ResultMessage<bool>> IsUseOTP();
    }
}
