/*
 * Sends and checks one-time codes through RestClient's External client. GetVerificationCode and
 * VerificationCode start a call and pass it to Answer, which awaits it and routes the outcome to
 * the caller's callbacks while also returning the message, or null on failure. GetVerificationCode
 * takes no message argument and always sends App.OTPMsgLogin.
 */
using InternalMobileMAUI.Helpers;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.Notification;

namespace InternalMobileMAUI.Services
{

    public class VerificationCodeService : IVerificationCodeService
    {
        #region Method
        public async Task<ResultMessage<bool>> GetCode(OTPMessage oTPMessage)
        {

            return await RestClient<bool>.External.Post(ApiRoutes.VerificationCode.SendCode, oTPMessage);
        }
        public async Task<ResultMessage<bool>> VerifyCode(OTP oTP)
        {
            return await RestClient<bool>.External.Post(ApiRoutes.VerificationCode.VerifyCode, oTP);
        }
        public Task<ResultMessage<bool>> GetVerificationCode(Action<ResultMessage<bool>> onSuccess, Action<Exception, string> onError, Action onHide)
        {
            // GetCode starts at once, before Answer awaits it, using the App.OTPMsgLogin value
            // current at this moment.
            return Answer(GetCode(App.OTPMsgLogin), "The code could not be sent.", onSuccess, onError, onHide);
        }
        public Task<ResultMessage<bool>> VerificationCode(string phone, string code, Action<ResultMessage<bool>> onSuccess, Action<Exception, string> onError, Action onHide)
        {
            return Answer(VerifyCode(new OTP { MobileNum = phone, Code = code }), "The code is wrong.", onSuccess, onError, onHide);
        }

        /// <summary>
        /// Once the call ends, onHide; then its answer (a refusal too, with its reason) goes to
        /// onSuccess, while no answer or an exception goes to onError with the refusal text.
        /// </summary>
        private static async Task<ResultMessage<bool>> Answer(Task<ResultMessage<bool>> call, string refusal, Action<ResultMessage<bool>> onSuccess, Action<Exception, string> onError, Action onHide)
        {
            ResultMessage<bool> message;
            try
            {
                // await binds before ??, so a null ResultMessage is turned into an
                // HttpRequestException carrying the refusal text and takes the same path as a
                // network failure.
                message = await call ?? throw new HttpRequestException(refusal);
            }
            catch (Exception ex)
            {
                // If onHide or onError throws here, that exception escapes to the caller.
                onHide();
                onError(ex, refusal);
                return null;
            }
            // These callbacks sit outside the try, so an exception they throw reaches the caller
            // and never reaches onError.
            onHide();
            onSuccess(message);
            return message;
        }
        #endregion
    }
}
