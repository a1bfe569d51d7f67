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
        /// The defaults ask for the first page of ten items.
        /// </summary>
        public async Task<IEnumerable<Tamim>> GetAll(int pageCount = 1, int pageSize = 10)
        {
            var result = await this.GetModels<Tamim>($"&pageCount={pageCount}&pageSize={pageSize}");
            return result.Model;
        }

        public async Task<Tamim> Get(string Id)
        {
            // The Id is the only request input, and useBaseUrl is false.
            var result = await this.GetModel<string, Tamim>(Id, null!, useBaseUrl: false);
            return result.Model;
        }
    }
}
