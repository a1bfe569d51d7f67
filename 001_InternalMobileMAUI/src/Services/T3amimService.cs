using InternalMobileMAUI.Helpers;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Services;
using System.Runtime.ConstrainedExecution;
using System.Security.Cryptography;

namespace InternalMobileMAUI.Services
{
    public class T3amimService : IT3amimService
    {
        List<Tamim> DB;
        /// <summary>
        /// The defaults ask for the first page of five items.
        /// </summary>
        public async Task<IEnumerable<Tamim>> Get(int pageCount = 1, int pageSize = 5)
        {
            var result = await RestClient<IEnumerable<Tamim>>.Get(string.Format(ApiRoutes.T3amim.Tamim_Get, pageCount, pageSize));
            return result?.Model;
        }

        public async Task<global::System.Collections.ObjectModel.ObservableCollection<Tamim>> GetTa3amim()
        {
            return new(await Get() ?? []);
        }

        public async Task<Tamim> GetDetails(string Id)
        {
            // The Id is the only request input, as the path's last segment.
            var result = await RestClient<Tamim>.Get(string.Format(ApiRoutes.T3amim.Tamim_Details, Id));
            return result?.Model;
        }
    }
}
