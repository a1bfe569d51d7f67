/*
 * Drives the attendance page through the host's location and network settings. At sets the
 * environment variables the host reads for position and connectivity. The tests then check in and
 * out on the page. They read the day's record back through the resolved service and compare it
 * with the labels.
 */
using InternalMobileMAUI.Services;
using Prism.Ioc;

namespace InternalMobileMAUI.Tests;

public class AttendanceTests
{
    /// <summary>
    /// Passing null removes the variable, so a null network or null coordinates clear that setting
    /// for the tests that follow.
    /// </summary>
    private static void At(string latitude, string longitude, string network = null)
    {
        Environment.SetEnvironmentVariable("HOST_LATITUDE", latitude);
        Environment.SetEnvironmentVariable("HOST_LONGITUDE", longitude);
        Environment.SetEnvironmentVariable("HOST_NETWORK", network);
    }

    [Fact]
    public void AnEmployeeAtTheOfficeChecksInAndOutAndSeesBothTimes()
    {
        At("24.7137", "46.6754");
        var (host, _) = HomeTests.OpenHome("1004");
        host.Execute("tap attendance");

        // The day's record cannot be read after the check-in: the page stops waiting.
        GatewayHost.Fails = context => context.Request.Path.Value.EndsWith("GetUserFPTransaction");
        host.Execute("tap attend");
        // Waits until the check-in time shows and the waiting marker has gone, so the failed
        // record read must still end the wait.
        Session.Until(host, () => host.Screen().Contains("Checked in at") && !host.Screen().Contains("#attendWait"));
        // The failure hook is cleared before the next request, else every later read of the day's
        // record would fail too.
        GatewayHost.Fails = null;
        Assert.DoesNotContain("#attendWait", host.Screen());
        host.Execute("back");
        // Opening attendance again after a check-in asks whether to punch out instead of checking
        // in.
        host.Execute("tap attendance");
        Assert.Contains("Do you want to punch out?", host.Screen());
        host.Execute("tap ok");
        Session.Until(host, () => host.Screen().Contains("#leave"));
        host.Execute("tap leave");
        Session.Until(host, () => host.Screen().Contains("Checked out at"));

        var today = Session.Wait(host, ContainerLocator.Container.Resolve<IAttendanceAndLeaveFPSrvc>().GetAsync()).Data.attendAndLeave;
        // The labels must show the stored start and end values parsed as integers.
        Assert.Contains($"Label #attendValue: {int.Parse(today.DailtyStartDate)}", host.Screen());
        Assert.Contains($"Label #leaveValue: {int.Parse(today.DailtyEndDate)}", host.Screen());
        // The map centres on the position set by At, so its latitude is 24.7137.
        Assert.Equal(24.7137, host.CurrentPage.FindByName<Microsoft.Maui.Controls.Maps.Map>("map").VisibleRegion.Center.Latitude);
    }

    [Fact]
    public void OutsideTheRadiusTheRefusalShowsAndNothingIsStoredAndOfflineTheMessageShows()
    {
        // Latitude 24.80 is about 0.086 degrees, roughly 9.6 km, north of the office position used
        // above, far enough to be refused.
        At("24.80", "46.6754");
        var (host, _) = HomeTests.OpenHome("1001");
        host.Execute("tap attendance");

        host.Execute("tap attend");
        Session.Until(host, () => host.Screen().Contains("from your office"));
        var today = Session.Wait(host, ContainerLocator.Container.Resolve<IAttendanceAndLeaveFPSrvc>().GetAsync()).Data.attendAndLeave;
        // The refused attempt leaves the day's record still reporting Allowed.
        Assert.True(today.Allowed);

        // With network set to none the tap must show CheckInternet's network message as a toast,
        // and the position is cleared right after.
        At("24.7137", "46.6754", "none");
        host.Execute("tap attend");
        At(null, null);
        Assert.Contains($"[toast] {CheckInternet.NetworkMessage}", host.Screen());
    }
}
