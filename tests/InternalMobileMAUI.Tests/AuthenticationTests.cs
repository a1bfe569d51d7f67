/*
 * Checks sign-in against the seeded gateway users. StartAsync starts the gateway and a fresh app
 * host, then resolves the authentication service from the container that the app's start has
 * filled. A token request stores the token and user number in Setting, and later REST calls depend
 * on that stored token.
 */
using System.Net;
using System.Security.Claims;
using InternalMobileMAUI.Helpers;
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using InternalMobileMAUI.Services;
using InternalMobileMAUI.Settings;
using Prism.Ioc;

namespace InternalMobileMAUI.Tests;

public class AuthenticationTests
{
    private static async Task<IAuthenticationService> StartAsync()
    {
        await GatewayHost.Start();
        AppHost.Start();
        return ContainerLocator.Container.Resolve<IAuthenticationService>();
    }

    [Fact]
    public async Task ASeededUserGetsATokenAndReadsTheirInfo()
    {
        var auth = await StartAsync();

        // Token both returns the result and stores it in Setting.Token, which the next calls and
        // the assertions below read.
        var token = await auth.Token("1001", "Pass@1001");
        await auth.UpdateUserInfo();
        var withClaims = await RestClient<UserInfo>.Get(ApiRoutes.User.GetUserInfoWithClaims);

        Assert.True(token.IsSucceed);
        Assert.Equal(token.Data.Token, Setting.Token);
        Assert.Equal("Omar Saleh", Setting.UserInfo.FullName);
        Assert.Equal("1001", Setting.UserPV);
        // The claims read back carry 1001 as the name identifier, which shows the call ran as the
        // signed-in user.
        Assert.Contains(withClaims.Data.Claims, c => c.Type == ClaimTypes.NameIdentifier && c.Value == "1001");
    }

    [Fact]
    public async Task AWrongPasswordIsRefused()
    {
        var auth = await StartAsync();

        Assert.Equal("The user name or password is incorrect.", (await auth.Token("1001", "wrong")).Message);
    }

    [Fact]
    public async Task ARequestWithoutATokenIsRefused()
    {
        await StartAsync();
        // Clearing the stored token makes the next call go without one, and the gateway answers
        // 401 Unauthorized.
        Setting.Token = null;

        var result = await RestClient<UserInfo>.Get(ApiRoutes.User.GetUserInfo);

        Assert.Equal(HttpStatusCode.Unauthorized, result.StatusCode);
        Assert.False(result.IsSucceed);
    }
}
