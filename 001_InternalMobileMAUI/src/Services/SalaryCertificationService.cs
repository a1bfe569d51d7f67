/*
 * Forwards each salary-certificate operation to one ApiRoutes.SalaryCertification route through
 * RestClient and hands back the ResultMessage as received, so callers check its outcome and Model
 * themselves. Lookups format their ids into the route and use Get. The two writes post a
 * ServicesRequestMessage, and the report is fetched as raw bytes with GetByte.
 */
using InternalMobileMAUI.Helpers;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;

namespace InternalMobileMAUI.Services
{
    public class SalaryCertificationService : ISalaryCertificationService
    {
        /// <summary>
        /// Cancels the draft with this request number.
        /// </summary>
        public async Task<ResultMessage<bool>> CancelDraft(string requestNum)
        {
            return await RestClient<bool>.Get(string.Format(ApiRoutes.SalaryCertification.CancelDraft, requestNum));
        }

        public async Task<ResultMessage<SalaryCertificationModel>> CheckCertificate(int id, string requestId)
        {
            // id is the first format argument and requestId the second, so the route's
            // placeholders are filled in that order.
            return await RestClient<SalaryCertificationModel>.Get(string.Format(ApiRoutes.SalaryCertification.CheckCertificate, id, requestId));
        }

        /// <summary>
        /// Posting goes through SubmitRequest, which targets SalaryCertification.NewRequest.
        /// </summary>
        public async Task<ResultMessage<bool>> NewRequest(ServicesRequestMessage request)
        {
            return await this.SubmitRequest(request);
        }

        public async Task<ResultMessage<bool>> DoAction(ServicesRequestMessage request)
        {
            // The whole request object is the post payload; no field of it is read here.
            return await RestClient<bool>.Post(ApiRoutes.SalaryCertification.DoAction, request);
        }

        public async Task<ResultMessage<SalaryIdentificationCertification>> GetDetails(string requestId)
        {
            return await RestClient<SalaryIdentificationCertification>.Get(string.Format(ApiRoutes.SalaryCertification.GetDetails, requestId));
        }

        public async Task<ResultMessage<byte[]>> GetReport(string requestId)
        {
            // The report bytes arrive in the Model of the returned result.
            return await RestClient<byte[]>.GetByte(string.Format(ApiRoutes.SalaryCertification.GetReport, requestId));
        }

        /// <summary>
        /// The only place that posts to the NewRequest route.
        /// </summary>
        private async Task<ResultMessage<bool>> SubmitRequest(ServicesRequestMessage request)
        {
            return await RestClient<bool>.Post(ApiRoutes.SalaryCertification.NewRequest, request);
        }
    }
}
