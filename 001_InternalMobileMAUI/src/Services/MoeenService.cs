/*
 * Fetches presence-and-leave records for a department and turns each into a UserRequestModel for
 * display. It also sends a yes/no action for one record by id. Both calls go through RestClient
 * with routes filled in by string.Format.
 */
using InternalMobileMAUI.Helpers;
using InternalMobileMAUI.Models.Moeen;
using InternalMobileMAUI.Models;

namespace InternalMobileMAUI.Services
{
    public class MoeenService : IMoeenService
    {
        private static int instanceCount;
        public static int Counter { get; private set; }
        /// <summary>
        /// Counter takes the count before the increment, so the first instance sets it to 0 and the
        /// second to 1.
        /// </summary>
        public MoeenService() => Counter = instanceCount++;
        public async Task<IEnumerable<UserRequestModel>> GetAllPresenceAndLeaveAsync(string? deptID)
        {
            ResultMessage<IEnumerable<PresenceAndLeave>> result = await RestClient<IEnumerable<PresenceAndLeave>>.Get(string.Format(ApiRoutes.Moeen.PresenceAndLeaveGetAll, deptID));
            var requests = result?.Data ?? [];
            // A TransactionDate that DateTime.TryParse rejects leaves RequestDate at default,
            // which is DateTime.MinValue; IsIn true gives "Check-in" and false gives "Check-out".
            return requests.Select(item => new UserRequestModel { ID = item.ID.ToString(), RequestId = item.RequestViewableID, RequestedBy = item.EmployeeName, ServiceType = item.IsIn ? "Check-in" : "Check-out", RequestDate = DateTime.TryParse(item.TransactionDate, out var date) ? date : default });
        }

        public async Task<bool> PresenceAndLeaveDoActionAsync(long id, bool action)
        {
            // Both values are formatted by string.Format, so a bool is sent as "True" or
            // "False".
            ResultMessage<bool> result = await RestClient<bool>.Get(string.Format(ApiRoutes.Moeen.PresenceAndLeaveDoAction, id, action));
            return result?.Model == true;
        }
    }
}
