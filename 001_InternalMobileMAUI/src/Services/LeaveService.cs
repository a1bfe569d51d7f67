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
        public async Task<ResultMessage<PostResult>> CreateLeaveAsync(Leave leave)
        {
            var requestUri = $"{ServiceUrls.LeaveService.CreateLeaveAsync}";
            return await _webClientService.PostResultAsync<PostResult>(requestUri, leave);
        }

        /// <summary> 清空请假申请
        /// </summary>
        public async Task<ResultMessage<string>> ClearLeaveAsync(string requestNumber)
        {
            // Clearing goes through a GET with the request number as the path suffix, and the
            // server's reply text is returned unchanged.
            var requestUri = $"{ServiceUrls.LeaveService.ClearLeaveAsync}{requestNumber}";
            return await _webClientService.GetResultAsync<string>(requestUri);
        }

        #region 休假申请
        /// <summary>获取请假类型
        /// 
        /// </summary>
        public async Task<IEnumerable<LeaveTypes>> GetLeaveTypesAsync()
        {
            var requestUri = $"{ServiceUrls.LeaveService.GetLeaveTypesAsync}";
            var result = await _webClientService.GetResultAsync<IEnumerable<LeaveTypes>>(requestUri);
            // Returns null on failure, not an empty sequence, so callers must null-check before
            // enumerating.
            if (result.Status)
            {
                return result.Data;
            }
            return null;
        }

        /// <summary>临时保存
        /// 
        /// </summary>
        public async Task<ResultMessage<string>> TempSaveAsync(WFBaseData data)
        {
            var requestUri = $"{ServiceUrls.LeaveService.TempSaveAsync}";
            return await _webClientService.PostResultAsync<string>(requestUri,data);
        }

        /// <summary>添加节日
        /// 
        /// </summary>
        public async Task<ResultMessage<string>> AddHolidayAsync(string requestId, int leaveType, string leaveStartDateString)
        {
            // Builds three path segments, requestId/leaveType/startDate. The date string is
            // inserted verbatim, so a format containing '/' would add extra segments.
            var requestUri = $"{ServiceUrls.LeaveService.AddHolidayAsync}{requestId}/{leaveType}/{leaveStartDateString}";
            return await _webClientService.GetResultAsync<string>(requestUri);
        }

        /// <summary>根据用户PV号获取剩余年假日期
        /// 
        /// </summary>
        public async Task<int> GetLeftRestDayAsync(string userPV)
        {
            var requestUri = $"{ServiceUrls.LeaveService.GetLeftRestDayAsync}{userPV}";
            var result = await _webClientService.GetResultAsync<int>(requestUri);
            // A failed call and a negative count both become 0, so callers cannot tell a failure
            // from no remaining days.
            if (result.Status && result.Data >= 0)
            {
                return result.Data;
            }
            return 0;
        }

        /// <summary>返回可以请假的日期列表(仅暑期和年假)
        /// 
        /// </summary>
        public async Task<ResultMessage<AllowedDates[]>> GetAllowedDatesAsync()
        {
            var requestUri = $"{ServiceUrls.LeaveService.GetAllowedDatesAsync}";
            return await _webClientService.GetResultAsync<AllowedDates[]>(requestUri);
        }

        /// <summary>获取请假申请-通过申请单号
        /// </summary>
        public async Task<LeaveView> GetLeaveByIdOrRequestNumberAsync(string requestNumber)
        {
            var requestUri = $"{ServiceUrls.LeaveService.GetLeaveByRequestNumbers}{requestNumber}";
            // Any failed Status gives null, and the server message is discarded.
            var result = await _webClientService.GetResultAsync<LeaveView>(requestUri);
            if (result.Status)
            {
                return result.Data;
            }
            return null;
        }
        #endregion
    }
}
