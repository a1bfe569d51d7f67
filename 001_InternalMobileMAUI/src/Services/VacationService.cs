/*
 * Wraps the vacation-request endpoints through RestClient and holds no state, so each method is
 * one independent call. The action methods POST a ServicesRequestMessage and return RestClient's
 * ResultMessage as it comes. The lookup methods build a GET route with string.Format and return
 * only the response's Data, so a missing response or missing data becomes null and the caller
 * cannot tell these two cases apart.
 */
using InternalMobileMAUI.Helpers;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;

namespace InternalMobileMAUI.Services
{

    

    public class VacationService : IVacationService
    {
            



        public async Task<ResultMessage<PostResult>> SendRequest(ServicesRequestMessage request)
        {
            return await RestClient<PostResult>.Post(ApiRoutes.Vacation.SendRequest, request);

        }
        public async Task<ResultMessage<PostResult>> ReSendRequest(ServicesRequestMessage request)
        {
            return await RestClient<PostResult>.Post(ApiRoutes.Vacation.ReSendRequest, request);

        }
        public async Task<ResultMessage<PostResult>> Reject(ServicesRequestMessage request)
        {
            return await RestClient<PostResult>.Post(ApiRoutes.Vacation.Reject, request);

        }
        public async Task<ResultMessage<PostResult>> ChangeRequestByManager(ServicesRequestMessage request)
        {
            return await RestClient<PostResult>.Post(ApiRoutes.Vacation.Reject, request);

        }
        public async Task<ResultMessage<PostResult>> Approve(ServicesRequestMessage request)
        {
            return await RestClient<PostResult>.Post(ApiRoutes.Vacation.Approve, request);

        }
        public async Task<ResultMessage<PostResult>> ConfirmRequestByManager(ServicesRequestMessage request)
        {
            return await RestClient<PostResult>.Post(ApiRoutes.Vacation.Approve, request);

        }

        #region Details and other actions
        /// <summary>
        /// The vacation request with that number, or null when it cannot be read.
        /// </summary>
        public async Task<VacationView> GetDetails(string requestId)
        {
            // The null-conditional binds to the awaited result, so a null ResultMessage yields
            // null here instead of throwing.
            return (await RestClient<VacationView>.Get(string.Format(ApiRoutes.Vacation.GetDetails, requestId)))?.Data;
        }
        /// <summary>
        /// A new request of that type as the form starts: balances, substitutes and allowed dates.
        /// </summary>
        public async Task<VacationView> GetDefaultDetails(int vacationType)
        {
            // vacationType is formatted into the route as its decimal text, for example 3 becomes
            // "3".
            return (await RestClient<VacationView>.Get(string.Format(ApiRoutes.Vacation.GetDefaultDetails, vacationType)))?.Data;
        }
        public async Task<VacationView> RefreshBalance(string startDate)
        {
            // startDate is inserted into the route as given, with no parsing or checking here.
            return (await RestClient<VacationView>.Get(string.Format(ApiRoutes.Vacation.RefreshBalance, startDate)))?.Data;
        }
        public async Task<VacationView> RefreshBalance(string startDate, int vacationType)
        {
            // The route is a format string whose placeholders take startDate first and
            // vacationType second, so the argument order must match it.
            return (await RestClient<VacationView>.Get(string.Format(ApiRoutes.Vacation.RefreshBalanceByType, startDate, vacationType)))?.Data;
        }
        public async Task<ResultMessage<string>> CancelRequest(ServicesRequestMessage request)
        {
            return await RestClient<string>.Post(ApiRoutes.Vacation.Cancel, request);
        }
        /// <summary>
        /// Files the request the message's Vacation describes; the answer is the filed request.
        /// </summary>
        public async Task<ResultMessage<VacationView>> Add(ServicesRequestMessage request)
        {
            return await RestClient<VacationView>.Post(ApiRoutes.Vacation.Add, request);
        }
        public async Task<ResultMessage<PostResult>> Continue(ServicesRequestMessage request)
        {
            return await RestClient<PostResult>.Post(ApiRoutes.Vacation.Continue, request);
        }
        public async Task<ResultMessage<PostResult>> PostPone(ServicesRequestMessage request)
        {
            return await RestClient<PostResult>.Post(ApiRoutes.Vacation.PostPone, request);
        }
        public async Task<string> GetUserType(string requestId)
        {
            // Only Data is returned; any status or message in the response is dropped.
            return (await RestClient<string>.Get(string.Format(ApiRoutes.Vacation.GetUsertype, requestId)))?.Data;
        }
        /// <summary>
        /// The vacation types, code as Id and name as Value.
        /// </summary>
        public async Task<IEnumerable<IdValueModel>> GetVacationType()
        {
            // The types come from the same TYPES route that the cancelation service also reads.
            var result = await RestClient<Dictionary<string, string>>.Get(ApiRoutes.Vacation.TYPES);
            // Select is deferred, so each enumeration builds new IdValueModel objects, in the
            // dictionary's enumeration order; null is returned when there is no response or no
            // Data.
            return result?.Data?.Select(type => new IdValueModel(type.Key, type.Value));
        }
        #endregion
    }
}
