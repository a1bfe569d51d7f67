/*
 * Defines the salary certification calls. They create a request, act on it, cancel a draft by
 * request number and check a certificate. They fetch the details and get the report as raw bytes.
 */
using InternalMobileMAUI.Models;

namespace InternalMobileMAUI.Services;

public interface ISalaryCertificationService
{
    Task<ResultMessage<bool>> NewRequest(Models.PelreNorEservicesModels.ServicesRequestMessage request);

    Task<ResultMessage<bool>> DoAction(Models.PelreNorEservicesModels.ServicesRequestMessage request);

    Task<ResultMessage<bool>> CancelDraft(string requestNum);

    Task<ResultMessage<Models.PelreNorEservicesModels.SalaryCertificationModel>> CheckCertificate(int id, string requestId);

    Task<ResultMessage<Models.PelreNorEservicesModels.SalaryIdentificationCertification>> GetDetails(string requestId);

    Task<ResultMessage<byte[]>> GetReport(string requestId);
}
