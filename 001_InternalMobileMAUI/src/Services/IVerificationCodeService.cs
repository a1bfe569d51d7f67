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
    /// <summary>
    /// GetCode for the sign-in code (App.OTPMsgLogin) and VerifyCode, answering through callbacks:
    /// onHide when the call ends, then the answer to onSuccess or a failed or refused call to onError.
    /// </summary>
    Task<ResultMessage<bool>> GetVerificationCode(Action<ResultMessage<bool>> onSuccess, Action<Exception, string> onError, Action onHide);
    Task<ResultMessage<bool>> VerificationCode(string phone, string code, Action<ResultMessage<bool>> onSuccess, Action<Exception, string> onError, Action onHide);
}
