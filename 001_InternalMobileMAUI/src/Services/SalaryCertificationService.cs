using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;

namespace InternalMobileMAUI.Services
{
    public class SalaryCertificationService : ISalaryCertificationService
    {
        /// <summary>
        /// This endpoint name is a literal, while the other methods here use nameof, so renaming
        /// this method leaves the path unchanged.
        /// </summary>
        public async Task<ResultMessage<bool>> SubmitSalaryCertificationRequest(string requestNum, CancellationToken cancelToken = default)
        {
            ResultMessage<bool>? result = await this.PostModel<bool, string>("SubmitSalaryCertificationRequest", requestNum, false);
            return result;
        }

        public async Task<ResultMessage<SalaryCertificationModel>> GetSalaryCertificationData(int id, string requestId)
        {
            // Both the ID and requestId values are appended to the query as they are.
            var result = await this.GetApiResponse<SalaryCertificationModel>(nameof(GetSalaryCertificationData) + $"?ID={id}&requestId={requestId}");
            return result;
        }

        /// <summary>
        /// Posting goes through SubmitRequest, which targets the "SubmitIdentificationRequest"
        /// literal rather than a nameof-derived path.
        /// </summary>
        public async Task<ResultMessage<bool>> SubmitIdentificationRequest(ServicesRequestMessage request, CancellationToken cancelToken = default)
        {
            ResultMessage<bool> result = await this.SubmitRequest(request);
            return result;
        }

        public async Task<ResultMessage<SalaryIdentificationCertification>> GetIdentificationCertData(string requestId)
        {
            var result = await this.GetApiResponse<SalaryIdentificationCertification>(nameof(GetIdentificationCertData) + $"?requestId={requestId}");
            return result;
        }

        public async Task<ResultMessage<byte[]>> GetAttachment(string requestId)
        {
            // The attachment bytes arrive in the Model of the returned result.
            ResultMessage<byte[]> result = await this.GetApiResponse<byte[]>(nameof(GetAttachment) + $"?requestId={requestId}");
            return result;
        }

        private async Task<ResultMessage<bool>> SubmitRequest(ServicesRequestMessage request)
        {
            ResultMessage<bool> result = await this.PostModel<bool, ServicesRequestMessage>("SubmitIdentificationRequest", request, false, CancellationToken.None);
            return result;
        }
    }
}
