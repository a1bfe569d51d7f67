using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using System.Net.Http.Json;

namespace InternalMobileMAUI.Services
{
    public class TaskRequestService : ITaskRequestService
    {
        public async Task<ResultMessage<PostResult>> SubmitTask(ServicesRequestMessage task)
        {
            // The path comes from nameof, so renaming SubmitTask, ApproveTask or the Get methods
            // changes the endpoint each one calls.
            ResultMessage<PostResult> result = await this.PostModel<PostResult, ServicesRequestMessage>(nameof(this.SubmitTask), task, false);
            return result;
        }

        public async Task<ResultMessage<PostResult>> SubmitWorkFlow(WFBaseData wFBaseData)
        {
            // Unlike the other posts here, this call omits the false argument, so PostModel's
            // default applies to that parameter.
            ResultMessage<PostResult> result = await this.PostModel<PostResult, WFBaseData>(nameof(this.SubmitWorkFlow), wFBaseData);
            return result;
        }

        public async Task<ResultMessage<PostResult>> ApproveTask(ServicesRequestMessage task)
        {
            ResultMessage<PostResult> result = await this.PostModel<PostResult, ServicesRequestMessage>(nameof(this.ApproveTask), task, false);
            return result;
        }

        public async Task<IEnumerable<IdValueModel>> GetTaskTypes()
        {
            ResultMessage<Dictionary<string, string>> result = await this.GetApiResponse<Dictionary<string, string>>(nameof(this.GetTaskTypes));
            // Each dictionary key becomes ID and each value becomes Value; the order follows the
            // dictionary's enumeration.
            return result.Model.Select(item => new IdValueModel { 
                ID = item.Key,
                Value = item.Value 
            });
        }

        public async Task<Dictionary<string, string>> GetTaskStatuses()
        {
            ResultMessage<Dictionary<string, string>> result = await this.GetApiResponse<Dictionary<string, string>>(nameof(this.GetTaskStatuses));
            return result.Model;
        }

        public async Task<IEnumerable<IdValueModel>> GetTaskStatusByCategory(int categoryID, bool menu = true)
        {
            // Only categoryID goes into the query.
            ResultMessage<Dictionary<string, string>> result = await this.GetApiResponse<Dictionary<string, string>>($"{nameof(this.GetTaskStatusByCategory)}?categoryID={categoryID}");
            return result.Model.Select(item => new IdValueModel
            {
                ID = item.Key,
                Value = item.Value
            });
        }

        /// <summary>
        /// The result may be null, because Model is returned as it is.
        /// </summary>
        public async Task<TaskView?> GetTaskProgress(string taskNumber, string empID)
        {
            var resultMessage = await this.GetApiResponse<TaskView>($"{nameof(this.GetTaskProgress)}?taskNumber={taskNumber}&empID={empID}");
            return resultMessage.Model;
        }
    }
}
