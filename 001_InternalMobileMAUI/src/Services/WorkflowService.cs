using Newtonsoft.Json;
using System.Net.Http.Json;
using System.Collections.Generic;
using System;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;

namespace InternalMobileMAUI.Services
{
    public class WorkflowService : IWorkflowService
    {
        public async Task<IEnumerable<WFActionsHistory>> GetWorkflowActions(string wfInstanceGuid)
        {
            var result = await ApiHelper.HandleRequest<IEnumerable<WFActionsHistory>>(async (client) =>
            {
                // The guid is sent as a JSON string body, quotes included, not as a form or query
                // field.
                var request = await client.PostAsJsonAsync("WFActionsHistory/GetWorkflowActions", wfInstanceGuid);
                return request;
            });

            // The ! only silences the nullable warning; Data is not checked here.
            return result.Data!;
        }

        /// <summary>
        /// Both values go into the query as given; their range isn't checked here.
        /// </summary>
        public async Task<IEnumerable<UserRequestModel>> GetUserRequests(int pageCount = 1, int pageSize = 500)
        {
            var result = await ApiHelper.HandleRequest<IEnumerable<UserRequestModel>>(async (client) =>
            {
                var request = await client.GetAsync($"pelmeliaRequest/UserRequests?pageSize={pageSize}&pageCount={pageCount}");
                return request;
            });

            return result.Data!;
        }

        public async Task<int> GetRequestState(string requestGuid)
        {
            var result = await ApiHelper.HandleRequest<int>(async (client) =>
            {
                var request = await client.GetAsync($"api/PelmeliaRequest/GetRequestState/{requestGuid}");
                return request;
            });

            return result.Data;
        }
    }
}
