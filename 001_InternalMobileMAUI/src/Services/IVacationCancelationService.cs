/*
 * Defines the vacation cancellation calls. They list an employee's cancelable vacations and the
 * past cancellations and send a cancel request. They also read a request's details and the
 * vacation types, and carry out a direct manager's rejection or an approval.
 */
using InternalMobileMAUI.Models;
using System.Collections.ObjectModel;

namespace InternalMobileMAUI.Services;

public interface IVacationCancelationService
{
    /// <summary>
    /// startDate defaults to null and vacationType to an empty string when a caller omits them.
    /// </summary>
    Task<ResultMessage<ObservableCollection<Models.PelreNorEservicesModels.VacationModel>>> GetEmpCancelableVacation(string empCode, string? startDate = null, string vacationType = "");
    Task<ResultMessage<string>> SendCancelRequest(Models.PelreNorEservicesModels.ServicesRequestMessage request);
    Task<ResultMessage<Models.PelreNorEservicesModels.VacationModel>> GetCancelRequestDetails(string requestNumber);
    Task<ResultMessage<ObservableCollection<Models.PelreNorEservicesModels.VacationModel>>> CheckVacationCancelHistory(object result, string empPvCode);
    Task<ResultMessage<Dictionary<string, string>>> GetVacationTypes();
    Task<ResultMessage<string>> RejectByDirectManager(Models.PelreNorEservicesModels.ServicesRequestMessage request);
    Task<ResultMessage<string>> Approve(Models.PelreNorEservicesModels.ServicesRequestMessage request);
}
