using InternalMobileMAUI.Models;

namespace InternalMobileMAUI.Services
{
    public interface IVersionControlService
    {
        /// <summary>
        /// Calls made through this interface take their message default from here.
        /// </summary>
        Task<ResultMessage<string[]>> GetVersionStatus(string version, DeviceType platform, string message = "");
    }
}
