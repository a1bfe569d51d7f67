using InternalMobileMAUI.Models;

namespace InternalMobileMAUI.Services;

public interface IT3amimService
{
    /// <summary>
    /// Defaults are pageCount 1 and pageSize 5.
    /// </summary>
    Task<IEnumerable<Tamim>> Get(int pageCount = 1, int pageSize = 5);
    Task<Tamim> GetDetails(string requestId);
    /// <summary>
    /// The first page, as a collection Home shows.
    /// </summary>
    Task<global::System.Collections.ObjectModel.ObservableCollection<Tamim>> GetTa3amim();
}
