using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;

namespace InternalMobileMAUI.Services;

/// <summary>
/// Defines the task request calls, which add or update a task and run an approval action on
/// workflow data. They also read the importance options, the categories and subcategories, and a
/// task by its viewable number and employee.
/// </summary>
public interface ITaskRequestService
{
    Task<ResultMessage<PostResult>> AddTask(ServicesRequestMessage task);
    Task<ResultMessage<PostResult>> UpdateTask(ServicesRequestMessage task);
    Task<ResultMessage<PostResult>> DoApprovalAction(WFBaseData wFBaseData);
    Task<Dictionary<string, string>> GetTaskImportancy();
    Task<IEnumerable<IdValueModel>> GetCategories();
    Task<IEnumerable<IdValueModel>> GetSubCategories(int categoryID);
    Task<TaskView> GetTask(string requestViewableNumber, string empID);
}
