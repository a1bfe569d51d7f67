/*
 * Tests leave requests: filing a two-hour leave through the form and reading the manager's note on
 * it, cancelling a pending leave with a reason, and refusing a leave that ends before it starts or
 * goes past the month's hours. The last two tests call ILeaveService.AddLeave directly instead of
 * using the form, and read RequestId, Message or IsSucceed from the result.
 */
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using InternalMobileMAUI.Services;
using InternalMobileMAUI.Views;
using Prism.Ioc;

namespace InternalMobileMAUI.Tests;

public class LeaveTests
{
    [Fact]
    public void AnEmployeeFilesALeaveOfTwoHoursAndSeesTheManagersApprovalAndNote()
    {
        var host = Session.SignIn("1004");
        Session.FromServices(host, "Leave");
        Session.Until(host, () => host.CurrentPage.BindingContext is ViewModels.RequestLeavePageViewModel { IsFormEnabled: true });
        host.Execute("tap leaveType");
        // Tapping the leave type opens a picker, and index 0 chooses its first kind.
        host.Execute("pick picker 0");
        host.Execute($"type dateFrom {DateTime.Today:yyyy-MM-dd}");
        host.Execute("type timeFrom 12:30");
        // Only the start date and time are typed, yet the result below must report 2 h.
        host.Execute("tap submit");
        Session.Until(host, () => host.CurrentPage is ErrorResultPage);
        Assert.Contains("for 2 h was sent", host.Screen());
        // The first of up to five of the employee's requests is taken as the new leave.
        var number = Session.Wait(host, ContainerLocator.Container.Resolve<IUserRequestService>().GetMyRequests(1, 5)).First().RequestId;

        var manager = Session.SignIn("1002");
        Session.FromMenu(manager, "inbox", number);
        Session.Until(manager, () => manager.Screen().Contains("#managerNotes"));
        Assert.Contains("Label #requester: Sara Ali", manager.Screen());
        manager.Execute("type managerNotes get well soon");
        manager.Execute("tap approve");
        Session.Until(manager, () => manager.CurrentPage is ErrorResultPage);

        var employee = Session.SignIn("1004");
        Session.FromMenu(employee, "requests", number);
        Session.Until(employee, () => employee.Screen().Contains("get well soon"));
        Assert.Contains("Approved by Huda Nasser: get well soon", employee.Screen());
    }

    [Fact]
    public void AnEmployeeCancelsAPendingLeaveFromMyRequestsWithAReason()
    {
        var host = Session.SignIn("1001");
        var leave = new Leave { Kind = "1", DateFrom = DateTime.Today, TimeFrom = new TimeSpan(13, 0, 0) };
        var number = Session.Wait(host, ContainerLocator.Container.Resolve<ILeaveService>().AddLeave(leave)).Data.RequestId;

        Session.FromMenu(host, "requests", number);
        Session.Until(host, () => host.Screen().Contains("#cancelNotes"));
        host.Execute("type cancelNotes My plans changed");
        host.Execute("tap cancel");
        Session.Until(host, () => host.CurrentPage is ErrorResultPage);
        Assert.Contains($"Your leave request {number} was cancelled.", host.Screen());
    }

    [Fact]
    public void ALeaveEndingBeforeItStartsOrPastTheMonthsHoursIsRefused()
    {
        var host = Session.SignIn("1001");
        var leaves = ContainerLocator.Container.Resolve<ILeaveService>();
        // Each leave starts today at the given hour with kind 1; only the hour changes between the
        // three calls.
        Leave From(int hour) => new() { Kind = "1", DateFrom = DateTime.Today, TimeFrom = new TimeSpan(hour, 0, 0) };

        // Starting at 15:00 must give the before-it-starts refusal, and 10:00 the refusal for
        // exceeding the month's hours. Starting at 13:00 must succeed.
        Assert.Contains("before it starts", Session.Wait(host, leaves.AddLeave(From(15))).Message);
        Assert.Contains("is more than the", Session.Wait(host, leaves.AddLeave(From(10))).Message);
        Assert.True(Session.Wait(host, leaves.AddLeave(From(13))).IsSucceed);
    }
}
