using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Core;
using FFImageLoading.Maui;
using InternalMobileMAUI.Views.ViewsDashboard;
using InternalMobileMAUI.Models.Moeen;
using System.Net.Http.Json;
using System.Runtime.CompilerServices;
using InternalMobileMAUI.Models;

namespace InternalMobileMAUI.Services
{
    /// <summary>
    /// Counter holds the zero-based index of the newest instance, because the post-increment
    /// assigns before counting: the first construction sets 0, the second 1.
    /// </summary>
    public class MoeenService : IMoeenService
    {
        private static int instanceCount;
        public static int Counter { get; private set; }
        public MoeenService() => Counter = instanceCount++;
        public async Task<IEnumerable<UserRequestModel>> GetUserRequests(string deptID)
        {
            ResultMessage<string> result = await this.GetApiResponse<string>($"{nameof(GetUserRequests)}?deptID={deptID}");
            var requests = result.ConvertJsonToObject<IEnumerable<PresenceAndLeave>>();
            return requests.Select(item => new UserRequestModel());
        }

        public async Task<bool> AcceptReject(long id, bool action, CancellationToken cancelToken = default)
        {
            // Both values are formatted by string interpolation, so a bool is sent as "True" or
            // "False".
            ResultMessage<bool> result = await this.GetApiResponse<bool>($"UpdateRequestStatus?ID={id}&action={action}");
            return result.Model;
        }
    }
}
