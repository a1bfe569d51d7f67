/*
 * Fingerprint request contract: add a request or continue a draft, both returning PostResult. It
 * sends or performs approval actions, with a separate _MManager variant. It also cancels requests,
 * reads details and approved entries, checks for an existing draft and fetches allowed dates.
 */
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using Prism.Ioc;
using System.Threading.Tasks;

namespace InternalMobileMAUI.Services;

public interface IFingerPrintService
{
    Task<ResultMessage<PostResult>> AddFingerPrint(ServicesRequestMessage model);
    Task<ResultMessage<string>> DoApprovalAction(ServicesRequestMessage model);
    Task<ResultMessage<string>> SendApprovalAction(ServicesRequestMessage model);
    Task<ResultMessage<string>> DoApprovalAction_MManager(ServicesRequestMessage model);
    Task<ResultMessage<PostResult>> ContinueDraftFingerPrintRequest(ServicesRequestMessage model);
    Task<ResultMessage<string>> CancelFingerPrint(ServicesRequestMessage model);
    Task<string> GetApprovedFingerPrint(string createdbypvid);
    /// <summary>
    /// checkMilestone defaults to false when the caller omits it.
    /// </summary>
    Task<FingerPrintView> GetFingerPrintDetails(string requestNumber, bool checkMilestone = false);
    Task<bool> CheckIfHasDraft();
    Task<ResultMessage<AllowedDates[]>> GetAllowedDates();
}
