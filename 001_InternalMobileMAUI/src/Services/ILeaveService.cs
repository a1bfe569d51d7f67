using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace InternalMobileMAUI.Services;

public interface ILeaveService
{
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    Task<IEnumerable<LeaveTypes>> GetTypes();
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    Task<ResultMessage<PostResult>> AddLeave(Leave leave);
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    Task<ResultMessage<string>> DoApprovalAction(WFBaseData data);
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    Task<ResultMessage<string>> ContinueDraftLeaveRequest(string requestId, int leaveType, string leaveStartDateString);
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    Task<ResultMessage<string>> CancelLeave(string requestNumber);
    /// <summary>
    /// The seven-day window is fixed by the method and is not a parameter.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    Task<int> GetLeavesCountsThatExceed7DaysAgo(string userPV);
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    Task<LeaveView> GetLeaveDetails(string requestNumber);
    /// <summary>
    /// Same signature as GetAllowedDates in IFingerPrintService, with the same result shape.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    Task<ResultMessage<AllowedDates[]>> GetAllowedDates();
}
