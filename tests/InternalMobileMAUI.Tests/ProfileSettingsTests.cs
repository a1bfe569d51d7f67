using InternalMobileMAUI.Settings;
using InternalMobileMAUI.ViewModels;
using InternalMobileMAUI.Views;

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
        Assert.True(File.Exists(card.Split("File: ")[1].Split('\n')[0].Trim()));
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
        Session.Until(host, () => host.CurrentPage.BindingContext is HomePageViewModel { IsEmptyPresenceAndLeave: true });
        Assert.False(Setting.UserInfo.IsManager);
        Settings("role");
        host.Execute("tap changeRole");
        Session.Until(host, () => Setting.UserInfo.IsManager);
        Settings("fingerprint");
        host.Execute("tap accept");
        Session.Until(host, () => host.CurrentPage is HomePage);
        Assert.True(Setting.IsFingerPrintActive);

        Settings("clearLoginInfo");
        Session.Until(host, () => host.CurrentPage is PrivacyPolicyPage);
        host.Execute("tap accept");
        Assert.IsType<LoginPage>(host.CurrentPage);
    }
}
