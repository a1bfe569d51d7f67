/*
 * Tests the profile and card pages, the menu's button highlighting and the settings actions. The
 * card test checks that the saved photo file exists. It also uses GatewayHost.Fails only as a hook
 * to capture the query value of a photo download, returning false so that no request fails. The
 * menu test reads each button's Opacity: 1 for the page the menu was opened from and for settings,
 * logout and close, and 0.2 for the rest.
 */
using InternalMobileMAUI.Services;
using InternalMobileMAUI.Settings;
using InternalMobileMAUI.ViewModels;
using InternalMobileMAUI.Views;
using Prism.Ioc;

namespace InternalMobileMAUI.Tests;

public class ProfileSettingsTests
{
    [Fact]
    public void TheProfileAndTheCardShowTheSignedInEmployee()
    {
        var (host, _) = HomeTests.OpenHome("1001");

        host.Execute("tap menu");
        host.Execute("tap profile");
        Session.Until(host, () => host.Screen().Contains("Manager: Huda Nasser"));
        host.Execute("tap card");
        Session.Until(host, () => host.Screen().Contains("photos1001.png"));

        var card = host.Screen();
        Assert.Contains("Omar Saleh", card);
        Assert.Contains("Accountant", card);
        // The file path is the text after "File: " up to the line end, trimmed so that a trailing
        // carriage return is dropped.
        Assert.True(File.Exists(card.Split("File: ")[1].Split('\n')[0].Trim()));

        // A photo location holding characters that a query reserves reaches the gateway as it is.
        string asked = null;
        // Fails is shared static state, so it is set back to null right after the call and before
        // any assertion that could throw.
        GatewayHost.Fails = context =>
        {
            if (context.Request.Path.Value.EndsWith("DownloadEmpPhoto"))
                asked = context.Request.Query["attachmentContent"];
            return false;
        };
        Session.Wait(host, ContainerLocator.Container.Resolve<IArchiveService>().DownloadEmpPhoto("photos/1001 & 1002 #1+2.png"));
        GatewayHost.Fails = null;
        Assert.Equal("photos/1001 & 1002 #1+2.png", asked);
    }

    [Fact]
    public void ANewMenuShowsEveryButtonAndHighlightsThePageItWasOpenedFor()
    {
        var (host, _) = HomeTests.OpenHome("1001");
        // The invariant culture keeps opacities written as 0.2, never 0,2, under a culture with a
        // comma decimal separator.
        string Opacities() => string.Join(" ", ((Layout)((ContentPage)host.CurrentPage).Content).Children.Cast<Button>().Select(b => FormattableString.Invariant($"{b.StyleId}:{b.Opacity}")));

        host.Execute("tap menu");
        Assert.Equal("home:1 requests:0.2 inbox:0.2 t3amim:0.2 services:0.2 profile:0.2 notification:0.2 privacyPolicy:0.2 settings:1 logout:1 close:1", Opacities());
        host.Execute("tap profile");
        host.Execute("back");
        Assert.IsType<MenuPage>(host.CurrentPage);
        // After opening profile and coming back, the highlight has moved from home to profile.
        Assert.Equal("home:0.2 requests:0.2 inbox:0.2 t3amim:0.2 services:0.2 profile:1 notification:0.2 privacyPolicy:0.2 settings:1 logout:1 close:1", Opacities());
    }

    [Fact]
    public void SettingsSwitchTheRoleTurnOnFingerprintSignInAndClearTheSignIn()
    {
        var (host, _) = HomeTests.OpenHome("1002");
        void Settings(string action)
        {
            host.Execute("tap menu");
            host.Execute("tap settings");
            host.Execute($"tap {action}");
        }

        Settings("role");
        host.Execute("tap changeRole");
        // Switching the role returns to Home, where an empty presence-and-leave list and IsManager
        // false show the non-manager view. A second switch restores the manager role.
        Session.Until(host, () => host.CurrentPage.BindingContext is HomePageViewModel { IsEmptyPresenceAndLeave: true });
        Assert.False(Setting.UserInfo.IsManager);
        Settings("role");
        host.Execute("tap changeRole");
        Session.Until(host, () => Setting.UserInfo.IsManager);
        Settings("fingerprint");
        host.Execute("tap accept");
        Session.Until(host, () => host.CurrentPage is HomePage);
        Assert.True(Setting.IsFingerPrintActive);

        // Clearing the sign-in shows the privacy-policy page first, and accepting it leads to
        // Login.
        Settings("clearLoginInfo");
        Session.Until(host, () => host.CurrentPage is PrivacyPolicyPage);
        host.Execute("tap accept");
        Assert.IsType<LoginPage>(host.CurrentPage);
    }
}
