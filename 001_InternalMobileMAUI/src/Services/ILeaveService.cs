/*
 * Leave contract: list leave types, add a leave, act on approvals, continue or cancel drafts,
 * count older leaves, read details and fetch allowed dates.
 */
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace InternalMobileMAUI.Services;

public interface ILeaveService
{
    Task<IEnumerable<LeaveTypes>> GetTypes();
    Task<ResultMessage<PostResult>> AddLeave(Leave leave);
    Task<ResultMessage<string>> DoApprovalAction(WFBaseData data);
    /// <summary>
    /// Takes the leave type as an int rather than a Leave, so a caller passes (int)leave.LeaveType,
    /// for example 3 for LeaveTypesEnum.Mission, with the start date as a string.
    /// </summary>
    Task<ResultMessage<string>> ContinueDraftLeaveRequest(string requestId, int leaveType, string leaveStartDateString);
    Task<ResultMessage<string>> CancelLeave(string requestNumber);
    Task<int> GetLeavesCountsThatExceed7DaysAgo(string userPV);
    Task<LeaveView> GetLeaveDetails(string requestNumber);
    Task<ResultMessage<AllowedDates[]>> GetAllowedDates();
}
