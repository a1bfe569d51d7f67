/*
 * Answers version-control questions by issuing one GET per method and handing back the raw
 * ResultMessage. The status check goes through the default RestClient, while the rest go through
 * RestClient.External and fill ApiRoutes templates with AppKey.
 */
using System;
using InternalMobileMAUI.Enums;
using InternalMobileMAUI.Helpers;
using InternalMobileMAUI.Models;

namespace InternalMobileMAUI.Services
{
    public class VersionControlService : IVersionControlService
    {
        /// <summary>
        /// The key the version routes know this app by.
        /// </summary>
        private const string AppKey = "InternalApp";

        public async Task<ResultMessage<string[]>> GetVersionStatus(string version, Device_OS platform, string message = "")
        {
            // Null version or message is sent as an empty value rather than failing, both are
            // URL-escaped, and the platform goes as its enum's integer value.
            return await RestClient<string[]>.Get($"api/Auth/GetVersionStatus?Version={Uri.EscapeDataString(version ?? string.Empty)}&Platform={(int)platform}&Message={Uri.EscapeDataString(message ?? string.Empty)}");
        }

        public Task<ResultMessage<string>> Currentversion() => RestClient<string>.External.Get(string.Format(ApiRoutes.VersionControl.CurrentVersion, AppKey));

        /// <summary>
        /// Checks the running build: the route template receives AppKey and the installed app's
        /// version string from AppInfo.
        /// </summary>
        public Task<ResultMessage<bool>> IsBlocked() => RestClient<bool>.External.Get(string.Format(ApiRoutes.VersionControl.IsBlocked, AppKey, AppInfo.VersionString));

        public Task<ResultMessage<string[]>> BlcockedVersion() => RestClient<string[]>.External.Get(string.Format(ApiRoutes.VersionControl.GetAllBlocked, AppKey));

        public Task<ResultMessage<bool>> IsUseOTP() => RestClient<bool>.External.Get(ApiRoutes.VersionControl.IsUseOTP);
    }
}
