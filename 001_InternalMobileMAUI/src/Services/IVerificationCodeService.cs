using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.Notification;

namespace InternalMobileMAUI.Services;

public interface IVerificationCodeService
{
    /// <summary>
    /// Requesting and verifying a one-time code each return only a success flag inside a
    /// ResultMessage.
    /// </summary>
    Task<ResultMessage<bool>> GetCode(OTPMessage oTPMessage);
    Task<ResultMessage<bool>> VerifyCode(OTP oTP);
}
