using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using System;
using System.Threading.Tasks;

namespace InternalMobileMAUI.Services
{
    public partial class FingerPrintService : IFingerPrintService
    {
        #region 登录相关

        /// <summary>
        /// Returns null whenever the response Status is false, dropping the server's message, so
        /// callers must null-check.
        /// </summary>
        public async Task<string> GetPVIDByPVNoAsync(string createdbypvid)
        {
            // The argument is sent as the PVNO query value without escaping.
            var requestUri = $"{ServiceUrls.FingerPrintRequestService.GetPVIDByPVNoAsync}?PVNO={createdbypvid}";

            var result = await _webClientService.GetResultAsync<string>(requestUri);
            if (result.Status)
            {
                return result.Data;
            }
            return null;
        }

        #endregion

        #region 指纹申请单相关

        //查询指纹申请单信息
        public async Task<FingerPrintView> GetFingerPrintView(string requestNumber)
        {

            // The request number is appended directly to the base path, so that path must end in
            // the separator the server expects.
            var requestUri = $"{ServiceUrls.FingerPrintRequestService.GetFingerPrintAsync}{requestNumber}";

            // Any failed Status yields null rather than an exception, so a missing request and a
            // failed call look the same to callers.
            var result = await _webClientService.GetResultAsync<FingerPrintView>(requestUri);
            if (result.Status)
            {
                return result.Data;
            }
            return null;
        }

        //保存或修改
        public async Task<ResultMessage<string>> SaveFingerPrintAsync(ServicesRequestMessage model)
        {
            var requestUri = $"{ServiceUrls.FingerPrintRequestService.SaveFingerPrintAsync}";

            return await _webClientService.PostResultAsync<string>(requestUri, model);
        }

        //根据RequestNumber删除指纹申请单
        public async Task<ResultMessage<string>> DeletedByREquestNumberAsync(ServicesRequestMessage model)
        {
            var requestUri = $"{ServiceUrls.FingerPrintRequestService.DeleteByRequestNumberAsync}";

            return await _webClientService.PostResultAsync<string>(requestUri, model);
        }

        //提交指纹申请单
        public async Task<ResultMessage<PostResult>> SubmitFingerApply(ServicesRequestMessage model)
        {
            var requestUri = $"{ServiceUrls.FingerPrintRequestService.SubmitFingerApplyAsync}";

            return await _webClientService.PostResultAsync<PostResult>(requestUri, model);
        }

        public async Task<ResultMessage<PostResult>> ApplyFingerAdd(ServicesRequestMessage model)
        {
            var requestUri = $"{ServiceUrls.FingerPrintRequestService.ApplyFingerAddAsync}";

            return await _webClientService.PostResultAsync<PostResult>(requestUri, model);
        }

        public async Task<ResultMessage<string>> ApplyAddendumAsync(ServicesRequestMessage model)
        {
            var requestUri = $"{ServiceUrls.FingerPrintRequestService.ApplyAddendumAsync}";

            return await _webClientService.PostResultAsync<string>(requestUri, model);
        }
        public async Task<ResultMessage<string>> CreateAddendumRequestAsync(ServicesRequestMessage model)
        {
            var requestUri = $"{ServiceUrls.FingerPrintRequestService.CreateAddendumRequestAsync}";

            return await _webClientService.PostResultAsync<string>(requestUri, model);
        }

        public async Task<ResultMessage<AllowedDates[]>> AllowFingerDay()
        {
            // Unlike GetFingerPrintView, this hands back the whole ResultMessage, so the caller
            // checks Status itself.
            var requestUri = ServiceUrls.FingerPrintRequestService.GetAllowedDatesAsync;
            var result = await _webClientService.GetResultAsync<AllowedDates[]>(requestUri);
            return result;
        }
        #endregion
    }
}
