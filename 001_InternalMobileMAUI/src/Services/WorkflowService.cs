/*
 * Wraps workflow and request REST calls, unwrapping each ResultMessage so callers get only the
 * data. List methods give back the payload, or null when the call yields no result. Count and
 * state methods give back 0 instead.
 */
using System.Collections.Generic;
using System;
using InternalMobileMAUI.Helpers;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;

namespace InternalMobileMAUI.Services
{
    public class WorkflowService : IWorkflowService
    {
        public async Task<IEnumerable<WFActionsHistory>> GetWorkflowActions(string wfInstanceGuid)
        {
            // The instance GUID is posted as the request body rather than placed in the route.
            var result = await RestClient<IEnumerable<WFActionsHistory>>.Post("WFActionsHistory/GetWorkflowActions", wfInstanceGuid);

            return result?.Data!;
        }

        public async Task<IEnumerable<UserRequestModel>> GetUserRequests(int pageCount = 1, int pageSize = 500)
        {
            var result = await RestClient<IEnumerable<UserRequestModel>>.Get($"pelmeliaRequest/UserRequests?pageSize={pageSize}&pageCount={pageCount}");

            return result?.Data!;
        }

        public async Task<int> GetRequestState(string requestGuid)
        {
            // A missing result becomes 0, so callers cannot tell a failed call from a request
            // whose state really is 0.
            var result = await RestClient<int>.Get($"api/PelmeliaRequest/GetRequestState/{requestGuid}");

            return result?.Data ?? 0;
        }

        public async Task<IEnumerable<UserRequestModel>> GetMyTasks(int pageCount = 1, int pageSize = 5)
        {
            // The route template receives pageCount then pageSize, so pageCount is the page number
            // to fetch.
            var result = await RestClient<IEnumerable<UserRequestModel>>.Get(string.Format(ApiRoutes.WorkFlow.GetMyTasks, pageCount, pageSize));
            return result?.Data;
        }

        public async Task<int> GetMyTasksCount()
        {
            var result = await RestClient<int>.Get(ApiRoutes.WorkFlow.GetMyTasksCount);
            return result?.Data ?? 0;
        }

        public async Task<IEnumerable<WFActionsHistory>> GetApprovalsHistory(string wfInstanceGuid)
        {
            var result = await RestClient<IEnumerable<WFActionsHistory>>.Get(string.Format(ApiRoutes.WorkFlow.GetApprovalsHistory, wfInstanceGuid));
            return result?.Data;
        }

        public async Task<IEnumerable<UserRequestModel>> GetPkgList(int count, TaskPackageType type)
        {
            // Both routes take page 1 and count as the page size, so count caps the items, e.g.
            // count 3 fetches the first three tasks or requests.
            var route = type == TaskPackageType.New ? ApiRoutes.WorkFlow.GetMyTasks : ApiRoutes.User.GetMyRequests;
            var result = await RestClient<IEnumerable<ServiceRequest>>.Get(string.Format(route, 1, count));
            return result?.Data;
        }
    }
}
