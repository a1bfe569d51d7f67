/*
 * Defines the technical support request calls. They fetch the categories and their subcategories
 * and the ticket details, and check for a draft of a request type. They find a manager's employees
 * and submit a request, comment, continuation, cancellation or reassignment.
 */
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;

namespace InternalMobileMAUI.Services;

public interface ITechnical
{
    Task<IEnumerable<TechnicalSupportMainCategoryLookupView>> GetMainCategories();
    Task<IEnumerable<TechnicalSupportSubCategoryLookupView>> GetSubCategories(int mainCategoryId);
    Task<TechnicalSupportTicketView> GetRequestDetails(string requestId);
    Task<bool> CheckIfHasDraft(Enums.ServiceRequestCode type);
    /// <summary>
    /// The result is nullable, so callers must handle no employee being returned.
    /// </summary>
    Task<EmployeeModel?> GetEmployeesForManager(string empId);
    Task<ResultMessage<PostResult>> Add(ServicesRequestMessage request);
    Task<ResultMessage<PostResult>> AddComment(ServicesRequestMessage request);
    Task<ResultMessage<PostResult>> ContinueRequest(ServicesRequestMessage request);
    Task<ResultMessage<PostResult>> CancelRequest(ServicesRequestMessage request);
    Task<ResultMessage<PostResult>> ReAssign(ServicesRequestMessage request);
}
