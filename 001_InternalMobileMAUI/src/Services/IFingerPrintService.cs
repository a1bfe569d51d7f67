using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using Prism.Ioc;
using System.Threading.Tasks;

namespace InternalMobileMAUI.Services;

public interface IFingerPrintService
{
    /// <summary>
    /// AddFingerPrint and ContinueDraftFingerPrintRequest return PostResult, while the approval and
    /// cancel calls return a string.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    Task<ResultMessage<PostResult>> AddFingerPrint(ServicesRequestMessage model);
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    Task<ResultMessage<string>> DoApprovalAction(ServicesRequestMessage model);
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    Task<ResultMessage<string>> SendApprovalAction(ServicesRequestMessage model);
    /// <summary>
    /// Same argument type as DoApprovalAction but a separate call; the caller decides which one
    /// applies.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    Task<ResultMessage<string>> DoApprovalAction_MManager(ServicesRequestMessage model);
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    Task<ResultMessage<PostResult>> ContinueDraftFingerPrintRequest(ServicesRequestMessage model);
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    Task<ResultMessage<string>> CancelLeave(ServicesRequestMessage model);
    /// <summary>
    /// Returns a bare string with no result wrapper, so it has no field to report failure.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    Task<string> GetApprovedFingerPrint(string createdbypvid);
    /// <summary>
    /// checkMilestone defaults to false, so a caller must pass true to get that check.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    Task<FingerPrintView> GetFingerPrintDetails(string requestNumber, bool checkMilestone = false);
    /// <summary>
    /// Takes no arguments, so the request it checks for a draft comes from state held outside the
    /// call.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    Task<bool> CheckIfHasDraft();
    /// <summary>
    /// The array sits inside a ResultMessage, so an empty array and a failed result are separate
    /// outcomes.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    Task<ResultMessage<AllowedDates[]>> GetAllowedDates();
}
