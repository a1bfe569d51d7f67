/*
 * Wraps the fingerprint-request endpoints. Each method builds a route from ApiRoutes.FingerPrint,
 * filling in arguments with string.Format where the route takes them, and then calls RestClient
 * Get or Post. The lookup methods return Data only when Status is true and return null otherwise,
 * while the action methods return the whole ResultMessage for the caller to check. No state is
 * kept between calls, so they can run in any order.
 */
using InternalMobileMAUI.Helpers;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using System;
using System.Threading.Tasks;

namespace InternalMobileMAUI.Services
{
    public partial class FingerPrintService : IFingerPrintService
    {
        #region 已批准指纹

        public async Task<string> GetApprovedFingerPrint(string createdbypvid)
        {
            // The argument is sent as the createdbypvid query value without escaping.
            var requestUri = string.Format(ApiRoutes.FingerPrint.GetApproved, createdbypvid);

            var result = await RestClient<string>.Get(requestUri);
            // The null-conditional turns a missing result into a failure, so a null return covers
            // both a failed call and a successful call with null Data.
            if (result?.Status == true)
            {
                return result.Data;
            }
            return null;
        }

        #endregion

        #region 指纹申请单相关

        //查询指纹申请单信息
        public async Task<FingerPrintView> GetFingerPrintDetails(string requestNumber, bool checkMilestone = false)
        {

            // checkMilestone is formatted through bool.ToString, so the query receives "True" or
            // "False" text, for example GetFingerPrintDetails("X", true) sends "True".
            var requestUri = string.Format(ApiRoutes.FingerPrint.GetDetails, requestNumber, checkMilestone);

            var result = await RestClient<FingerPrintView>.Get(requestUri);
            if (result?.Status == true)
            {
                return result.Data;
            }
            return null;
        }

        //保存或修改
        public async Task<ResultMessage<string>> DoApprovalAction(ServicesRequestMessage model)
        {
            var requestUri = ApiRoutes.FingerPrint.DoApprovalAction;

            return await RestClient<string>.Post(requestUri, model);
        }

        //根据RequestNumber删除指纹申请单
        public async Task<ResultMessage<string>> CancelFingerPrint(ServicesRequestMessage model)
        {
            var requestUri = ApiRoutes.FingerPrint.Cancel;

            return await RestClient<string>.Post(requestUri, model);
        }

        //提交指纹申请单
        public async Task<ResultMessage<PostResult>> AddFingerPrint(ServicesRequestMessage model)
        {
            var requestUri = ApiRoutes.FingerPrint.Add;

            return await RestClient<PostResult>.Post(requestUri, model);
        }

        /// <summary>
        /// Continuing a draft returns a PostResult, the same shape as AddFingerPrint, so callers
        /// can handle both replies alike.
        /// </summary>
        public async Task<ResultMessage<PostResult>> ContinueDraftFingerPrintRequest(ServicesRequestMessage model)
        {
            var requestUri = ApiRoutes.FingerPrint.ContinueDraftRequest;

            return await RestClient<PostResult>.Post(requestUri, model);
        }

        public async Task<ResultMessage<string>> SendApprovalAction(ServicesRequestMessage model)
        {
            var requestUri = ApiRoutes.FingerPrint.SendApprovalAction;

            return await RestClient<string>.Post(requestUri, model);
        }
        public async Task<ResultMessage<string>> DoApprovalAction_MManager(ServicesRequestMessage model)
        {
            var requestUri = ApiRoutes.FingerPrint.DoApprovalAction_MManager;

            return await RestClient<string>.Post(requestUri, model);
        }

        public async Task<ResultMessage<AllowedDates[]>> GetAllowedDates()
        {
            // Unlike GetFingerPrintDetails, this hands back the whole ResultMessage, so the caller
            // checks Status itself.
            var requestUri = ApiRoutes.FingerPrint.GetAllowedDates;
            return await RestClient<AllowedDates[]>.Get(requestUri);
        }

        public async Task<bool> CheckIfHasDraft()
        {
            var result = await RestClient<bool>.Get(ApiRoutes.FingerPrint.CheckIfHasDraft);
            // Comparing with true maps a null result or a false value to false, so a failed call
            // reads as having no draft.
            return result?.Data == true;
        }
        #endregion
    }
}
