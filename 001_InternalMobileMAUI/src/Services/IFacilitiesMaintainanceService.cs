using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using Newtonsoft.Json.Linq;
using System.Collections.ObjectModel;

namespace InternalMobileMAUI.Services;

public interface IFacilitiesMaintainanceService
{
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    Task<ResultMessage<string>> NewRequest(ServicesRequestMessage request);
    /// <summary>
    /// ReAssign reports a bool while the other actions report a string, so results cannot be
    /// handled uniformly.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    Task<ResultMessage<bool>> ReAssign(ServicesRequestMessage request);
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    Task<ResultMessage<string>> DoAction(ServicesRequestMessage request);
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    Task<ResultMessage<string>> CancelDraft(string requestNum);
    /// <summary>
    /// Returns a raw JObject, so field names are not checked at compile time and a missing field
    /// shows up only when it is read.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    Task<ResultMessage<JObject>> GetDetails(string requestNum);
    /// <summary>
    /// Returned as an ObservableCollection, which a list control can bind to directly.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    Task<ObservableCollection<IdValueModel>> GetFaultyTypeLookups();
}
