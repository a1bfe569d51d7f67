using System.Collections.ObjectModel;
using System.Threading.Tasks;
using InternalMobileMAUI.Helpers;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using Newtonsoft.Json.Linq;

namespace InternalMobileMAUI.Services
{
    public partial class FacilitiesMaintainanceService : IFacilitiesMaintainanceService
    {
        #region 网络服务
    
        #region 设施维护保养单
        
        //新建申请单
        public async Task<ResultMessage<string>> NewRequest(ServicesRequestMessage request)
        {
            // The route is the ApiRoutes constant unchanged; the request body is posted
            // as-is.
            var requestUri = ApiRoutes.FacilitiesManintainance.NewRequest;

            return await RestClient<string>.Post(requestUri, request);
        }
        //获取申请单
        public async Task<ResultMessage<JObject>> GetDetails(string requestNum)
        {
            // The request number goes into the query without encoding.
            var requestUri = string.Format(ApiRoutes.FacilitiesManintainance.GetDetails, requestNum);

            return await RestClient<JObject>.Get(requestUri);
        }
        //保存申请单
        public async Task<ResultMessage<string>> DoAction(ServicesRequestMessage request)
        {
            var requestUri = ApiRoutes.FacilitiesManintainance.DoAction;

            return await RestClient<string>.Post(requestUri, request);
        }
        //重新分配
        public async Task<ResultMessage<bool>> ReAssign(ServicesRequestMessage request)
        {
            // Reassigning reports only success or failure as a bool, unlike the full save,
            // which returns a string.
            var requestUri = ApiRoutes.FacilitiesManintainance.ReAssign;

            return await RestClient<bool>.Post(requestUri, request);
        }

        public async Task<ResultMessage<string>> CancelDraft(string requestNum)
        {
            return await RestClient<string>.Get(string.Format(ApiRoutes.FacilitiesManintainance.CancelDraft, requestNum));
        }

        public async Task<ObservableCollection<IdValueModel>> GetFaultyTypeLookups()
        {
            var result = await RestClient<ObservableCollection<IdValueModel>>.Get(ApiRoutes.FacilitiesManintainance.GetFaultyTypeLookups);
            return result?.Data;
        }

        #endregion 
    }
    #endregion
}
