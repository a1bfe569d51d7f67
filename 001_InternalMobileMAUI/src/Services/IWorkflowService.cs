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
    }
}
