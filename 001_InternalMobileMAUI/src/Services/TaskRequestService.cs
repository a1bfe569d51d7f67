/*
 * Wraps the task-request REST routes. Three posts add, update or act on a task and return the
 * PostResult response as is. Lookups fetch categories, subcategories, importance levels and one
 * task. The category dictionaries are turned into IdValueModel sequences, while the importance
 * dictionary is returned raw.
 */
using InternalMobileMAUI.Helpers;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;

namespace InternalMobileMAUI.Services
{
    public class TaskRequestService : ITaskRequestService
    {
        public async Task<ResultMessage<PostResult>> AddTask(ServicesRequestMessage task)
        {
            return await RestClient<PostResult>.Post(ApiRoutes.TaskRequestUri.Add, task);
        }

        public async Task<ResultMessage<PostResult>> DoApprovalAction(WFBaseData wFBaseData)
        {
            // Posts WFBaseData, not a ServicesRequestMessage like the add and update calls.
            return await RestClient<PostResult>.Post(ApiRoutes.TaskRequestUri.DoApprovalAction, wFBaseData);
        }

        public async Task<ResultMessage<PostResult>> UpdateTask(ServicesRequestMessage task)
        {
            return await RestClient<PostResult>.Post(ApiRoutes.TaskRequestUri.UpdateTask, task);
        }

        public async Task<IEnumerable<IdValueModel>> GetCategories()
        {
            ResultMessage<Dictionary<string, string>> result = await RestClient<Dictionary<string, string>>.Get(ApiRoutes.TaskRequestUri.GetMainCategories);
            // Each dictionary key becomes Id and each value becomes Value; the order follows the
            // dictionary's enumeration.
            return result.Model.Select(item => new IdValueModel { 
                Id = item.Key,
                Value = item.Value 
            });
        }

        public async Task<Dictionary<string, string>> GetTaskImportancy()
        {
            ResultMessage<Dictionary<string, string>> result = await RestClient<Dictionary<string, string>>.Get(ApiRoutes.TaskRequestUri.GetTaskImportancy);
            // Returned without mapping to IdValueModel, so callers receive the key-value pairs as
            // sent.
            return result.Model;
        }

        public async Task<IEnumerable<IdValueModel>> GetSubCategories(int categoryID)
        {
            // categoryID fills the route's format slot, so the subcategories are scoped to that
            // category.
            ResultMessage<Dictionary<string, string>> result = await RestClient<Dictionary<string, string>>.Get(string.Format(ApiRoutes.TaskRequestUri.GetSubCategories, categoryID));
            // Mapped the same way as in GetCategories: each key becomes Id and each value becomes
            // Value.
            return result.Model.Select(item => new IdValueModel
            {
                Id = item.Key,
                Value = item.Value
            });
        }

        public async Task<TaskView?> GetTask(string taskNumber, string empID)
        {
            var resultMessage = await RestClient<TaskView>.Get(string.Format(ApiRoutes.TaskRequestUri.GetTask, taskNumber, empID));
            // Null when the response or its Model is null, hence the nullable return type.
            return resultMessage?.Model;
        }
    }
}
