using InternalMobileMAUI.Helpers;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace InternalMobileMAUI.Services
{
    public partial class LeaveService : ILeaveService
    {
        /// <summary>  创建 请假申请单
        /// </summary>
        public async Task<ResultMessage<PostResult>> AddLeave(Leave leave)
        {
            var requestUri = ApiRoutes.Leave.Add;
            return await RestClient<PostResult>.Post(requestUri, leave);
        }

        /// <summary> 清空请假申请
        /// </summary>
        public async Task<ResultMessage<string>> CancelLeave(string requestNumber)
        {
            // Clearing goes through a GET with the request number in the query, and the
            // server's reply text is returned unchanged.
            var requestUri = string.Format(ApiRoutes.Leave.Cancel, requestNumber);
            return await RestClient<string>.Get(requestUri);
        }

        #region 休假申请
        /// <summary>获取请假类型
        /// 
        /// </summary>
        public async Task<IEnumerable<LeaveTypes>> GetTypes()
        {
            var requestUri = ApiRoutes.Leave.GetTypes;
            var result = await RestClient<IEnumerable<LeaveTypes>>.Get(requestUri);
            // Returns null on failure, not an empty sequence, so callers must null-check before
            // enumerating.
            if (result?.Status == true)
            {
                return result.Data;
            }
            return null;
        }

        /// <summary>审批操作
        /// 
        /// </summary>
        public async Task<ResultMessage<string>> DoApprovalAction(WFBaseData data)
        {
            var requestUri = ApiRoutes.Leave.DoApprovalAction;
            return await RestClient<string>.Post(requestUri,data);
        }

        /// <summary>继续请假草稿申请
        /// 
        /// </summary>
        public async Task<ResultMessage<string>> ContinueDraftLeaveRequest(string requestId, int leaveType, string leaveStartDateString)
        {
            // Fills three query values, requestId, leaveType and startDate. The date string is
            // inserted verbatim, so a format containing '&' would add extra values.
            var requestUri = string.Format(ApiRoutes.Leave.ContinueDraftRequest, requestId, leaveType, leaveStartDateString);
            return await RestClient<string>.Get(requestUri);
        }

        /// <summary>根据用户PV号获取提交超过七天仍待审批的请假数
        /// 
        /// </summary>
        public async Task<int> GetLeavesCountsThatExceed7DaysAgo(string userPV)
        {
            var requestUri = string.Format(ApiRoutes.Leave.GetCountsThatExceed7DaysAgo, userPV);
            var result = await RestClient<int>.Get(requestUri);
            // A failed call and a negative count both become 0, so callers cannot tell a failure
            // from no such leaves.
            if (result?.Status == true && result.Data >= 0)
            {
                return result.Data;
            }
            return 0;
        }

        /// <summary>返回可以请假的日期列表(仅暑期和年假)
        /// 
        /// </summary>
        public async Task<ResultMessage<AllowedDates[]>> GetAllowedDates()
        {
            var requestUri = ApiRoutes.Leave.GetAllowedDates;
            return await RestClient<AllowedDates[]>.Get(requestUri);
        }

        /// <summary>获取请假申请-通过申请单号
        /// </summary>
        public async Task<LeaveView> GetLeaveDetails(string requestNumber)
        {
            var requestUri = string.Format(ApiRoutes.Leave.GetDetails, requestNumber);
            // Any failed Status gives null, and the server message is discarded.
            var result = await RestClient<LeaveView>.Get(requestUri);
            if (result?.Status == true)
            {
                return result.Data;
            }
            return null;
        }
        #endregion
    }
}
