using InternalMobileMAUI.Models;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace InternalMobileMAUI.Services;

public interface IZentelinService
{
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    Task<int> GetCountAsync();
    /// <summary>
    /// count defaults to -1, a value no real item count can take, so it stands apart from any
    /// non-negative count.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    Task<IEnumerable<UserRequestModel>> GetZentelinDocumentActions(string empID, int count = -1);
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    Task<Zentelin> GetZentelinActionDetails(string documentID, string actionID, string typeID);
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    Task<string> GetZentelinAttachment(string attachmentID);
    /// <summary>
    /// Returns a plain Task with no result, so a failure can reach the caller only as a faulted
    /// task.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    Task CloseOpen(string userId, string documentId, string actionId, string typeId, bool closeValue, string reasonNotes);
}
