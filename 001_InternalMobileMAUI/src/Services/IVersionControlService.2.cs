using InternalMobileMAUI.Models;

namespace InternalMobileMAUI.Services;

public interface IVersionControlService
{
    Task<ResultMessage<string>> Currentversion();
    Task<ResultMessage<bool>> IsBlocked();
    /// <summary>
    /// IsBlocked returns a single flag, while this call returns the blocked versions as a string
    /// array.
    /// </summary>
    Task<ResultMessage<string[]>> BlcockedVersion();
    Task<ResultMessage<bool>> IsUseOTP();
}
