using InternalMobileMAUI.Models;

namespace InternalMobileMAUI.Services;

public interface IUserRequestService
{
    /// <summary>
    /// Defaults are pageCount 1 and pageSize 5; type and status, when given, filter by ServiceType and Status.
    /// </summary>
    Task<IEnumerable<UserRequestModel>> GetMyRequests(int pageCount = 1, int pageSize = 5, string type = null, string status = null);
    Task<UserRequestModel> GetRequest(string requestId);
    /// <summary>
    /// The next action on the request and the values its form was given; for a request not yet
    /// saved (no Id) the first action, "save".
    /// </summary>
    Task<ProcedureAction> GetActionByProcedure(UserRequestModel model);
    /// <summary>
    /// The entity's record with that key, as a JSON array in EntitiesInfo ("Account.UserInformation":
    /// the employee with that number).
    /// </summary>
    Task<EntityInfo> GetUserInfoByEntityCode(string entityCode, string key);
    /// <summary>
    /// The workflow state of the request with that instance id.
    /// </summary>
    Task<int> GetRequestStatusAsync(string guid);
}
