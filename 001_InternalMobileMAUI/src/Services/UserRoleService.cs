using InternalMobileMAUI.Helpers;

namespace InternalMobileMAUI.Services;

public class UserRoleService : IUserRoleService
{
    private readonly IAuthenticationService authenticationService;

    public UserRoleService(IAuthenticationService authenticationService)
    {
        this.authenticationService = authenticationService;
    }

    /// <summary>
    /// Once the gateway accepted the switch, the stored user's details are read again, so they
    /// carry the new role.
    /// </summary>
    public async Task<bool> ChangeUserRoleAsync(bool isManager)
    {
        var result = await RestClient<bool>.Post(string.Format(ApiRoutes.User.ChangeUserRole, isManager), null);
        if (result?.Data == true)
            await authenticationService.UpdateUserInfo();
        return result?.Data == true;
    }
}
