namespace InternalMobileMAUI.Services;

public interface IUserRoleService
{
    /// <summary>
    /// Switches the signed-in user to the manager role (true) or the employee role (false); true
    /// when the gateway accepted it.
    /// </summary>
    Task<bool> ChangeUserRoleAsync(bool isManager);
}
