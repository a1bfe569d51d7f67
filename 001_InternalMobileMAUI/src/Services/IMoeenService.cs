/*
 * Lists presence and leave requests, optionally for one department, and applies a yes/no action to
 * one by id.
 */
using InternalMobileMAUI.Models;

namespace InternalMobileMAUI.Services;

public interface IMoeenService
{
    Task<IEnumerable<UserRequestModel>> GetAllPresenceAndLeaveAsync(string? deptID);

    Task<bool> PresenceAndLeaveDoActionAsync(long id, bool action);
}
