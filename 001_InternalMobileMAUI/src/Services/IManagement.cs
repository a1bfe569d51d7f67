/*
 * Defines the calls for management support requests. They fetch the main categories and their
 * subcategories and the details of a ticket. They add a request or comment, continue, cancel or
 * reassign one, and look up employees or departments. Each workflow action takes a
 * ServicesRequestMessage and answers with a ResultMessage<PostResult>.
 */
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;

namespace InternalMobileMAUI.Services;

public interface IManagement
{
    Task<IEnumerable<ManagementSupportMainCategoryLookupView>> GetMainCategories();
    Task<IEnumerable<ManagementSupportSubCategoryLookupView>> GetSubCategories(int mainCategoryId);
    Task<ManagementSupportTicketView> GetRequestDetails(string requestId);
    Task<ResultMessage<PostResult>> Add(ServicesRequestMessage request);
    Task<ResultMessage<PostResult>> AddComment(ServicesRequestMessage request);
    Task<bool> CheckIfHasDraft(Enums.ServiceRequestCode type);
    Task<ResultMessage<PostResult>> ContinueRequest(ServicesRequestMessage request);
    Task<ResultMessage<PostResult>> CancelRequest(ServicesRequestMessage request);
    Task<ResultMessage<PostResult>> ReAssign(ServicesRequestMessage request);
    Task<EmployeeModel?> GetEmployeesForManagerHierarchy(string empId , string name);
    /// <summary>
    /// searchType defaults to "hirarchy" when not given.
    /// </summary>
    Task<Department> GetDepartmenTransferSearch(string? departmentID, string departmentName, string searchType = "hirarchy");
}
