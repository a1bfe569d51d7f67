using InternalMobileMAUI.Models;

namespace InternalMobileMAUI.Services;

public interface IUserRequestService
{
    /// <summary>
    /// Defaults are pageCount 1 and pageSize 5.
    /// </summary>
    Task<IEnumerable<UserRequestModel>> GetMyRequests(int pageCount = 1, int pageSize = 5);
    Task<UserRequestModel> GetRequest(string requestId);
}
