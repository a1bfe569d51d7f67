/*
 * Sends technical and management support calls to REST endpoints. Lookups of categories, ticket
 * details and employee or department searches go through the private Get helper, which unwraps the
 * response's Data. Add, comment, continue, cancel and reassign post a ServicesRequestMessage
 * through RestClient<PostResult> and return the whole ResultMessage. Each interface's members are
 * implemented explicitly, so the matching method names of the two support kinds stay separate and
 * are reached only through an ITechnical or IManagement reference. The class holds no state, and
 * each call builds its route from ApiRoutes.
 */
using InternalMobileMAUI.Enums;
using InternalMobileMAUI.Helpers;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;


namespace InternalMobileMAUI.Services
{
    /// <summary>
    /// Service layer for handling Management and Technical support operations  (PV and pelmelia eservices).
    /// Provides CRUD operations for service categories and support tickets.
    /// </summary>
    public class Technical_Management_SupportService : ITechnical_Management_SupportService, ITechnical, IManagement
    {
        #region Constructor

        /// <summary>
        /// Nothing is set up here, because every member works only from its arguments and the
        /// static routes.
        /// </summary>
        public Technical_Management_SupportService()
        {
        }
        #endregion

        #region Technical support
        Task<IEnumerable<TechnicalSupportMainCategoryLookupView>> ITechnical.GetMainCategories() => Get<IEnumerable<TechnicalSupportMainCategoryLookupView>>(ApiRoutes.TechnicalSupport.GetMainCategories);
        /// <summary>
        /// string.Format puts the id into the route template's {0} placeholder, so mainCategoryId 7
        /// becomes "7" in the path.
        /// </summary>
        Task<IEnumerable<TechnicalSupportSubCategoryLookupView>> ITechnical.GetSubCategories(int mainCategoryId) => Get<IEnumerable<TechnicalSupportSubCategoryLookupView>>(string.Format(ApiRoutes.TechnicalSupport.GetSubCategories, mainCategoryId));
        Task<TechnicalSupportTicketView> ITechnical.GetRequestDetails(string requestId) => Get<TechnicalSupportTicketView>(string.Format(ApiRoutes.TechnicalSupport.GetDetails, requestId));
        /// <summary>
        /// Get returns null here when the REST call gives back no response object.
        /// </summary>
        Task<EmployeeModel?> ITechnical.GetEmployeesForManager(string empId) => Get<EmployeeModel?>(string.Format(ApiRoutes.TechnicalSupport.GetEmployeesForManagerHierarchy, empId));
        /// <summary>
        /// Posts do not unwrap the result, so callers read success and data from the returned
        /// ResultMessage themselves.
        /// </summary>
        Task<ResultMessage<PostResult>> ITechnical.Add(ServicesRequestMessage request) => RestClient<PostResult>.Post(ApiRoutes.TechnicalSupport.Add, request);
        Task<ResultMessage<PostResult>> ITechnical.AddComment(ServicesRequestMessage request) => RestClient<PostResult>.Post(ApiRoutes.TechnicalSupport.AddComment, request);
        /// <summary>
        /// A draft is continued by sending it, as a new request is.
        /// </summary>
        Task<ResultMessage<PostResult>> ITechnical.ContinueRequest(ServicesRequestMessage request) => RestClient<PostResult>.Post(ApiRoutes.TechnicalSupport.Add, request);
        Task<ResultMessage<PostResult>> ITechnical.CancelRequest(ServicesRequestMessage request) => RestClient<PostResult>.Post(ApiRoutes.TechnicalSupport.Cancel, request);
        Task<ResultMessage<PostResult>> ITechnical.ReAssign(ServicesRequestMessage request) => RestClient<PostResult>.Post(ApiRoutes.TechnicalSupport.ReAssign, request);
        #endregion

        #region Management support
        Task<IEnumerable<ManagementSupportMainCategoryLookupView>> IManagement.GetMainCategories() => Get<IEnumerable<ManagementSupportMainCategoryLookupView>>(ApiRoutes.ManagementSupport.GetMainCategories);
        Task<IEnumerable<ManagementSupportSubCategoryLookupView>> IManagement.GetSubCategories(int mainCategoryId) => Get<IEnumerable<ManagementSupportSubCategoryLookupView>>(string.Format(ApiRoutes.ManagementSupport.GetSubCategories, mainCategoryId));
        Task<ManagementSupportTicketView> IManagement.GetRequestDetails(string requestId) => Get<ManagementSupportTicketView>(string.Format(ApiRoutes.ManagementSupport.GetRequestDetails, requestId));
        /// <summary>
        /// empId fills placeholder {0} and name fills {1}, in argument order.
        /// </summary>
        Task<EmployeeModel?> IManagement.GetEmployeesForManagerHierarchy(string empId, string name) => Get<EmployeeModel?>(string.Format(ApiRoutes.ManagementSupport.GetEmployeesForManagerHierarchy, empId, name));
        /// <summary>
        /// A null departmentID is formatted as empty text by string.Format, so the route still
        /// builds with that segment left blank.
        /// </summary>
        Task<Department> IManagement.GetDepartmenTransferSearch(string? departmentID, string departmentName, string searchType) => Get<Department>(string.Format(ApiRoutes.ManagementSupport.GetDepartmenTransferSearch, departmentID, departmentName, searchType));
        Task<ResultMessage<PostResult>> IManagement.Add(ServicesRequestMessage request) => RestClient<PostResult>.Post(ApiRoutes.ManagementSupport.Add, request);
        Task<ResultMessage<PostResult>> IManagement.AddComment(ServicesRequestMessage request) => RestClient<PostResult>.Post(ApiRoutes.ManagementSupport.AddComment, request);
        /// <summary>
        /// As on the technical side, continuing a draft posts to the Add route.
        /// </summary>
        Task<ResultMessage<PostResult>> IManagement.ContinueRequest(ServicesRequestMessage request) => RestClient<PostResult>.Post(ApiRoutes.ManagementSupport.Add, request);
        Task<ResultMessage<PostResult>> IManagement.CancelRequest(ServicesRequestMessage request) => RestClient<PostResult>.Post(ApiRoutes.ManagementSupport.Cancel, request);
        Task<ResultMessage<PostResult>> IManagement.ReAssign(ServicesRequestMessage request) => RestClient<PostResult>.Post(ApiRoutes.ManagementSupport.ReAssign, request);
        #endregion

        /// <summary>
        /// Whether the user has a draft of that kind (management support, else technical support).
        /// </summary>
        public Task<bool> CheckIfHasDraft(ServiceRequestCode type) => Get<bool>(type == ServiceRequestCode.ManagementSupport ? ApiRoutes.ManagementSupport.CheckIfHasDraft : ApiRoutes.TechnicalSupport.CheckIfHasDraft);

        /// <summary>
        /// The property pattern matches any non-null response and returns its Data. A null response
        /// gives default(T), which is null for reference types and false for bool, so
        /// CheckIfHasDraft then reports no draft.
        /// </summary>
        private static async Task<T> Get<T>(string route) => (await RestClient<T>.Get(route)) is { } result ? result.Data : default;
    }
}
