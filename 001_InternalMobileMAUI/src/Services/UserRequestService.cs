/*
 * Fetches the user's own requests and facts about them. Most methods format an ApiRoutes template
 * and return the Data of a RestClient response, or null when no response comes back. Request state
 * and user info come from a new WorkflowService or AuthenticationService created on each call.
 */
using InternalMobileMAUI.Helpers;
using InternalMobileMAUI.Models;
using Newtonsoft.Json;

namespace InternalMobileMAUI.Services
{
    public class UserRequestService : IUserRequestService
    {
        #region Constructor

        public UserRequestService()
        {
          
        }
        #endregion

        public async Task<IEnumerable<UserRequestModel>> GetMyRequests(int pageCount = 1, int pageSize = 5, string type = null, string status = null)
        {
            // Each filter is appended only when given, and values are escaped. For example, type
            // "Sick leave" with no status adds "&type=Sick%20leave". The "&" expects the formatted
            // route to already hold a query string.
            var filter = (type == null ? "" : "&type=" + Uri.EscapeDataString(type)) + (status == null ? "" : "&status=" + Uri.EscapeDataString(status));
            var result = await RestClient<IEnumerable<UserRequestModel>>.Get(string.Format(ApiRoutes.User.GetMyRequests, pageCount, pageSize) + filter);
            return result?.Data;
        }

        public async Task<UserRequestModel> GetRequest(string requestId)
        {
            // The response is read as ServiceRequest, and its Data is returned as the declared
            // UserRequestModel.
            var result = await RestClient<ServiceRequest>.Get(string.Format(ApiRoutes.User.GetRequest, requestId));
            return result?.Data;
        }

        /// <summary>
        /// Only the fingerprint pages ask for it, so the procedure comes from the fingerprint
        /// service's details of the request.
        /// </summary>
        public async Task<ProcedureAction> GetActionByProcedure(UserRequestModel model)
        {
            // model.Id fills the first placeholder and false is formatted as "False" for the
            // second. A null model throws before any request is sent.
            var result = await RestClient<ProcedureAction>.Get(string.Format(ApiRoutes.FingerPrint.GetDetails, model.Id, false));
            return result?.Data;
        }

        public async Task<EntityInfo> GetUserInfoByEntityCode(string entityCode, string key)
        {
            var user = await new AuthenticationService().GetUserInfo(key);
            // The user is wrapped in a one-element array with nulls filtered out, so the JSON is
            // "[]" when no user is found, or else a single-item array.
            return new EntityInfo { EntitiesInfo = JsonConvert.SerializeObject(new[] { user }.Where(u => u != null)) };
        }

        public Task<int> GetRequestStatusAsync(string guid)
        {
            // The workflow task is returned without awaiting, so its exceptions reach the caller's
            // await.
            return new WorkflowService().GetRequestState(guid);
        }
    }
}
