/*
 * Tests password reset from the Login page. A matching employee number and mobile get a code, the
 * code sets a new password, and that password then signs in. A mismatched mobile, a wrong code and
 * the daily limit are each refused. Codes are read from SignInRoutes.Codes under the key
 * reset:employee.
 */
using Gateway.Routes;
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using InternalMobileMAUI.Services;
using InternalMobileMAUI.Settings;
using InternalMobileMAUI.Views;
using Prism.Ioc;

namespace InternalMobileMAUI.Tests;

public class ResetPasswordTests
{
    [Fact]
    public void AForgottenPasswordIsResetWithTheCodeAndTheNewOneSignsIn()
    {
        var host = AppHost.Start();
        // The accept tap clears what a fresh start shows before the Login fields.
        host.Execute("tap accept");
        host.Execute("type userName 1003");
        host.Execute("tap resetPwd");
        host.Execute("type phone 050001003");
        host.Execute("tap send");
        host.Until(() => host.CurrentPage is ResetPwdVerifyCode);
        host.Execute($"type xCode {SignInRoutes.Codes["reset:1003"]}");
        host.Execute("type newPassword New@1003");
        host.Execute("tap verify");
        host.Until(() => host.CurrentPage is ResetPwdStatusPage);
        host.Execute("tap done");

        Assert.IsType<LoginPage>(host.CurrentPage);
        var auth = ContainerLocator.Container.Resolve<IAuthenticationService>();
        // Signing in with the new password must yield a token.
        Assert.NotNull(host.Wait(auth.Token("1003", "New@1003")));
        // Resets 1003 back to Pass@1003 through the service: it checks the user first, then reads
        // the code again and uses it.
        var back = new ResetPasswordInfo { EmpID = "1003", EmpPhoneNumber = "050001003", NewPassword = "Pass@1003" };
        host.Wait(auth.ResetPwdCheckUser(back));
        back.OTP = SignInRoutes.Codes["reset:1003"];
        Assert.True(host.Wait(auth.ResetPassword(back)).Status);
    }

    [Fact]
    public void AnotherMobileAWrongCodeAndTheDailyLimitAreRefused()
    {
        var host = AppHost.Start();
        host.Execute("tap accept");
        host.Execute("type userName 1004");
        host.Execute("tap resetPwd");
        host.Execute("type phone 0500001004");
        host.Execute("tap send");
        // A mobile with an extra digit is sent, and after half a second of pumping no alert may be
        // showing.
        host.Dispatcher.Pump(500);
        Assert.DoesNotContain("[alert]", host.Screen());
        host.Execute("type phone 050001003");
        host.Execute("tap send");
        host.Until(() => host.Screen().Contains("[alert] Error: The employee number and mobile number do not match."));
        host.Execute("tap OK");

        host.Execute("type phone 050001004");
        host.Execute("tap send");
        host.Until(() => host.CurrentPage is ResetPwdVerifyCode);
        // Types whichever of 0000 and 1111 differs from the issued code, so the code is always
        // wrong.
        host.Execute($"type xCode {(SignInRoutes.Codes["reset:1004"] == "0000" ? "1111" : "0000")}");
        host.Execute("type newPassword New@1004");
        host.Execute("tap verify");
        host.Until(() => host.Screen().Contains("[alert] Error: The code is wrong."));
        host.Execute("tap OK");
        host.Execute("tap back");

        // Today's date with a count of 3 puts the app at the daily limit. The codes are cleared so
        // that Assert.Empty shows no new code was issued.
        Setting.ResetPwdDate = DateTime.Today.ToString("yyyy-MM-dd");
        Setting.ResetPwdCount = 3;
        SignInRoutes.Codes.Clear();
        host.Execute("tap send");
        host.Until(() => host.Screen().Contains("3 times a day"));
        Assert.Empty(SignInRoutes.Codes);
    }
}
