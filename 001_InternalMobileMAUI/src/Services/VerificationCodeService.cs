using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.Notification;

namespace InternalMobileMAUI.Services
{

    /// <summary>
    /// Both calls post the given object as the request data and return the backend's boolean result
    /// wrapped in ResultMessage.
    /// </summary>
    public class VerificationCodeService : IVerificationCodeService
    {
        #region Method
        public async Task<ResultMessage<bool>> SetVerificationCode(OTPMessage oTPMessage)
        {

            return await HttpService.Instance.PostAsync<bool>(Uri.VerificationCode.SetVerificationCode, new PostRequest { Data = oTPMessage });
        }
        public async Task<ResultMessage<bool>> CheckVerificationCode(OTP oTP)
        {
            return await HttpService.Instance.PostAsync<bool>(Uri.VerificationCode.CheckVerificationCode, new PostRequest { Data = oTP });
        }
        #endregion
    }
}
