using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;

namespace InternalMobileMAUI.Services
{
    public interface IWorkflowService
    {
        Task<IEnumerable<WFActionsHistory>> GetWorkflowActions(string wfInstanceGuid);
        /// <summary>
        /// Calls through the interface use these defaults, whatever the implementing class
        /// declares.
        /// </summary>
        Task<IEnumerable<UserRequestModel>> GetUserRequests(int pageCount = 1, int pageSize = 500);
        Task<int> GetRequestState(string requestGuid);
        Task<IEnumerable<UserRequestModel>> GetMyTasks(int pageCount = 1, int pageSize = 5);
        /// <summary>
        /// The count is fetched separately from the paged GetMyTasks list.
        /// </summary>
        Task<int> GetMyTasksCount();
        Task<IEnumerable<WFActionsHistory>> GetApprovalsHistory(string wfInstanceGuid);
        /// <summary>
        /// The first count packages: the tasks waiting for the user (New) or the user's own requests (Mine).
        /// </summary>
        Task<IEnumerable<UserRequestModel>> GetPkgList(int count, TaskPackageType type);
    }

    /// <summary>
    /// The packages of the tasks inbox.
    /// </summary>
    public enum TaskPackageType
    {
        New,
        Mine
    }
}
