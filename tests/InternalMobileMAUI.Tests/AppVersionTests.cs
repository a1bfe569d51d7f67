/*
 * Checks how the app answers the gateway's iOS version row at start. StartWith overwrites that
 * row's Current and Minimum values, starts a fresh app host and waits until the expected page
 * shows. It then puts the saved row back, so later tests see the seeded values.
 */
using Gateway.Routes;
using InternalMobileMAUI.Views;
using Microsoft.Maui.Host;

namespace InternalMobileMAUI.Tests;

public class AppVersionTests
{
    /// <summary>
    /// Starts the app with the gateway's iOS version row set, until the page the answer opens shows.
    /// </summary>
    private static HostApp StartWith(string current, string minimum, Func<HostApp, bool> shown)
    {
        Task.Run(GatewayHost.Start).GetAwaiter().GetResult();
        var row = SignInRoutes.Versions["iOS"];
        var saved = row.DeepClone();
        row["Current"] = current;
        row["Minimum"] = minimum;
        try
        {
            var host = AppHost.Start();
            host.Until(() => shown(host));
            return host;
        }
        finally
        {
            // The saved clone goes back even when the wait throws, because every test shares the
            // gateway's static version table and the tests run one at a time.
            SignInRoutes.Versions["iOS"] = saved;
        }
    }

    [Fact]
    public void ABlockedVersionShowsTheBlockedPageAndGoesNoFurther()
    {
        // With Minimum at 9.0 the running app counts as blocked, and the back command must leave
        // the blocked page showing.
        var host = StartWith("9.0", "9.0", h => h.CurrentPage is BlockedAppVersionPage);

        host.Execute("back");

        Assert.IsType<BlockedAppVersionPage>(host.CurrentPage);
    }

    [Fact]
    public void ANewerVersionOpensTheStoreLink()
    {
        // Minimum 1.0 still admits the app but Current 9.0 is newer, so the update page shows;
        // tapping update opens the store link, which the host writes to the screen.
        var host = StartWith("9.0", "1.0", h => h.CurrentPage is NewAppVersionPage);

        host.Execute("tap update");

        Assert.Contains("opened https://storeapp.example", host.Screen());
    }
}
