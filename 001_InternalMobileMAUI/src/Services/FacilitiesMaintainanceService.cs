using System.Threading.Tasks;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using System.Security.Claims;
using Newtonsoft.Json.Linq;

namespace InternalMobileMAUI.Services
{
    public partial class FacilitiesMaintainanceService : IFacilitiesMaintainanceService
    {
        #region 网络服务
    
        #region 设施维护保养单
        
        //新建申请单
        public async Task<ResultMessage<string>> CreateNewServiceRequestAsync(ServicesRequestMessage request)
        {
            // The value returned is the service URL constant unchanged; the request body is posted
            // as-is.
            var requestUri = $"{ServiceUrls.FacilitiesMaintainanceRequestService.CreateServicesRequestAsync}";

            return await _webClientService.PostResultAsync<string>(requestUri, request);
        }
        //获取申请单
        public async Task<ResultMessage<JObject>> GetFacilitiesMaintenanceInfoAsyn(string requestNum)
        {
            // The request number is concatenated onto the configured base path without a separator
            // or encoding, so that path must already end in what the server expects before the
            // number.
            var requestUri = $"{ServiceUrls.FacilitiesMaintainanceRequestService.GetFacilitiesMaintenanceInfoAsync}{requestNum}";

            return await _webClientService.GetResultAsync<JObject>(requestUri);
        }
        //保存申请单
        public async Task<ResultMessage<string>> SaveFacilitiesMaintenanceAsync(ServicesRequestMessage request)
        {
            var requestUri = $"{ServiceUrls.FacilitiesMaintainanceRequestService.SaveFacilitiesMaintenanceAsync}";

            return await _webClientService.PostResultAsync<string>(requestUri, request);
        }
        //暂存
        public async Task<ResultMessage<bool>> TempSaveFacilitiesMaintenanceAsync(ServicesRequestMessage request)
        {
            // Temporary save reports only success or failure as a bool, unlike the full save,
            // which returns a string.
            var requestUri = $"{ServiceUrls.FacilitiesMaintainanceRequestService.TempSaveAsync}";

            return await _webClientService.PostResultAsync<bool>(requestUri, request);
        }

        #endregion 
    }
    #endregion
}
