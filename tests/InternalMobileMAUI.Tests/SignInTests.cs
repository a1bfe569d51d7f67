/*
 * Checks sign-in through the app screens. A new user accepts the policy, enters the employee
 * number and password, then the verification code, and reaches Home, which a fresh app start shows
 * again. An empty password sends nothing, and a wrong password or a wrong code is refused.
 * HostWaits supplies the bounded waits these tests use on the host's UI thread.
 */
using Gateway.Routes;
using InternalMobileMAUI.Settings;
using InternalMobileMAUI.Views;
using InternalMobileMAUI.Views.WizardGuide;
using Microsoft.Maui.Host;

namespace InternalMobileMAUI.Tests;

public class SignInTests
{
    [Fact]
    public void ANewUserAcceptsThePolicySignsInWithTheCodeAndSeesHomeAgainOnRestart()
    {
        var host = AppHost.Start();
        host.Execute("tap accept");
        host.Execute("type userName 1001");
        host.Execute("type password Pass@1001");
        host.Execute("tap login");
        host.Until(() => host.Screen().Contains("The verification code has been sent."));
        host.Execute("tap OK");
        // Types the code held in SignInRoutes.Codes under that key, so the verification succeeds.
        host.Execute($"type xCode {SignInRoutes.Codes["050001001"]}");
        host.Execute("tap verify");
        host.Until(() => host.CurrentPage is WizardView);
        host.Execute("tap OK");
        host.Execute("tap close");

        Assert.IsType<HomePage>(host.CurrentPage);
        Assert.Equal("1001", Setting.UserInfo.Code);
        // A second HostApp built from MauiProgram.CreateMauiApp that opens on Home shows that the
        // signed-in state outlived the first app.
        Assert.IsType<HomePage>(HostApp.Start(MauiProgram.CreateMauiApp).CurrentPage);
    }

    [Fact]
    public void AnEmptyPasswordIsNotSentAndAWrongOneShowsTheRefusal()
    {
        var host = AppHost.Start();
        host.Execute("tap accept");
        host.Execute("type userName 1001");
        host.Execute("tap login");
        Assert.DoesNotContain("[alert]", host.Screen());

        host.Execute("type password wrong");
        host.Execute("tap login");
        host.Until(() => host.Screen().Contains("[alert] Error: The employee number or password is incorrect."));
        Assert.IsType<LoginPage>(host.CurrentPage);
    }

    [Fact]
    public void AWrongCodeIsRefusedAndDoesNotSignIn()
    {
        var host = AppHost.Start();
        host.Execute("tap accept");
        host.Execute("type userName 1004");
        host.Execute("type password Pass@1004");
        host.Execute("tap login");
        host.Until(() => host.Screen().Contains("The verification code has been sent."));
        host.Execute("tap OK");
        // Picks a code that cannot match: if the recorded code is "0000" it types "1111",
        // otherwise "0000".
        host.Execute($"type xCode {(SignInRoutes.Codes["050001004"] == "0000" ? "1111" : "0000")}");
        host.Execute("tap verify");

        host.Until(() => host.Screen().Contains("[alert] Error: The code is wrong."));
        Assert.IsType<VerificationCodePage>(host.CurrentPage);
        Assert.False(Setting.IsVerified);
    }
}

/// <summary>
/// Waits on the host's one UI thread for the app's work.
/// </summary>
internal static class HostWaits
{
    public static void Until(this HostApp host, Func<bool> done)
    {
        // Pumps the dispatcher at most 200 times for 50 ms each, about ten seconds. It then
        // asserts the condition with the current screen text as the failure message, so a timeout
        // fails the test.
        for (var i = 0; i < 200 && !done(); i++)
            host.Dispatcher.Pump(50);
        Assert.True(done(), host.Screen());
    }

    public static T Wait<T>(this HostApp host, Task<T> task)
    {
        // Once the task has completed, GetResult rethrows the task's own exception rather than an
        // AggregateException.
        host.Until(() => task.IsCompleted);
        return task.GetAwaiter().GetResult();
    }
}
