using Newtonsoft.Json;
using System.Net.Http.Json;
using System;
using InternalMobileMAUI.Models;

namespace InternalMobileMAUI.Services
{
    public class VersionControlService : IVersionControlService
    {
        public async Task<ResultMessage<string[]>> GetVersionStatus(string version, DeviceType platform, string message = "")
        {
            return await ApiHelper.HandleRequest<string[]>(async (client) =>
            {
                // Null version or message is sent as empty, and escaping keeps & or spaces from
                // splitting the query. Platform goes as its integer value.
                var response = await client.GetAsync($"api/Auth/GetVersionStatus?Version={Uri.EscapeDataString(version ?? string.Empty)}&Platform={(int)platform}&Message={Uri.EscapeDataString(message ?? string.Empty)}");
                return response;
            });
        }
    }
}
