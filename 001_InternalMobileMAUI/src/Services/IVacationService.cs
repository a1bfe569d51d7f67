/*
 * Defines the vacation request calls. They read a request's details or the defaults for a vacation
 * type and refresh the balance. They add, send, resend, continue or postpone a request, approve or
 * reject one, or cancel one. They also read the user's type for a request and the list of vacation
 * types.
 */
using InternalMobileMAUI.Models;

namespace InternalMobileMAUI.Services;

public interface IVacationService
{
    Task<Models.PelreNorEservicesModels.VacationView> GetDetails(string requestId);
    Task<Models.PelreNorEservicesModels.VacationView> GetDefaultDetails(int vacationType);
    /// <summary>
    /// Two overloads: one takes only the start date, the other also narrows the balance to a
    /// vacation type.
    /// </summary>
    Task<Models.PelreNorEservicesModels.VacationView> RefreshBalance(string startDate);
    Task<Models.PelreNorEservicesModels.VacationView> RefreshBalance(string startDate,int vacationType);
    Task<ResultMessage<PostResult>> Approve(Models.PelreNorEservicesModels.ServicesRequestMessage request);
    Task<ResultMessage<PostResult>> Reject(Models.PelreNorEservicesModels.ServicesRequestMessage request);
    Task<ResultMessage<string>> CancelRequest(Models.PelreNorEservicesModels.ServicesRequestMessage request);
    /// <summary>
    /// Unlike the other submit calls, adding returns the resulting VacationView rather than a
    /// PostResult.
    /// </summary>
    Task<ResultMessage<Models.PelreNorEservicesModels.VacationView>> Add(Models.PelreNorEservicesModels.ServicesRequestMessage request);
    Task<ResultMessage<PostResult>> SendRequest(Models.PelreNorEservicesModels.ServicesRequestMessage request);
    Task<ResultMessage<PostResult>> ReSendRequest(Models.PelreNorEservicesModels.ServicesRequestMessage request);
    Task<ResultMessage<PostResult>> Continue(Models.PelreNorEservicesModels.ServicesRequestMessage request);
    Task<ResultMessage<PostResult>> PostPone(Models.PelreNorEservicesModels.ServicesRequestMessage request);
    Task<string> GetUserType(string requestId);
    Task<IEnumerable<IdValueModel>> GetVacationType();
}
