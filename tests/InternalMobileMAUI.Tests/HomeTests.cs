/*
 * Covers Home for an employee and a manager, and signing out. OpenHome signs in, waits for
 * UpdateUserInfo, opens HomePage and waits until the presence-and-leave list is either flagged
 * empty or has rows; other test classes reuse it. FileRequest writes a pending vacation straight
 * into the gateway's state and notifies the employee's first director. This gives a manager's
 * tasks and notifications something to show without going through the app.
 */
using Gateway.Routes;
using InternalMobileMAUI.Constants;
using InternalMobileMAUI.Services;
using InternalMobileMAUI.Settings;
using InternalMobileMAUI.ViewModels;
using InternalMobileMAUI.Views;
using Microsoft.Maui.Host;
using Prism.Ioc;

namespace InternalMobileMAUI.Tests;

public class HomeTests
{
    /// <summary>
    /// Signs the seeded employee in (token and stored details) and opens Home as sign-in does,
    /// until its lists are loaded.
    /// </summary>
    internal static (HostApp Host, HomePageViewModel Home) OpenHome(string user)
    {
        var host = Session.SignIn(user);
        var update = ContainerLocator.Container.Resolve<IAuthenticationService>().UpdateUserInfo();
        // Waits on IsCompleted rather than on the result, so a failed update still lets Home open.
        Session.Until(host, () => update.IsCompleted);
        Session.Open(host, Screens.HomePage);
        var home = (HomePageViewModel)host.CurrentPage.BindingContext;
        // The null-conditional Count covers a source that is not set yet. Either condition ends
        // the wait.
        Session.Until(host, () => home.IsEmptyPresenceAndLeave || home.PresenceAndLeaveSource?.Count > 0);
        return (host, home);
    }

    /// <summary>
    /// Files a vacation request of the employee on the gateway, waiting for (and told to) the
    /// direct manager; returns its number.
    /// </summary>
    internal static string FileRequest(string code)
    {
        // Starting the gateway here makes State non-null even if nothing else has started it yet.
        GatewayHost.Start().GetAwaiter().GetResult();
        var state = GatewayHost.State;
        // Holds the state's lock across the add and the notification, keeping both steps together
        // for any other code that locks the same object.
        lock (state)
        {
            var employee = state.Find(code);
            var request = WorkflowRequests.Add(state, employee, "Vacation", "Vacation", WorkflowRequests.Pending);
            WorkflowRequests.Notify(state, employee.Director1ID, request, $"{employee.FullName} asks for a vacation.");
            return (string)request["RequestId"];
        }
    }

    [Fact]
    public void TheEmployeesRequestIsAManagersTaskAndTheManagerDecidesAttendanceApprovalsOnHome()
    {
        var number = FileRequest("1001");
        var (_, mine) = OpenHome("1001");
        Assert.Contains(mine.Requests, r => r.RequestId == number);

        var (host, home) = OpenHome("1002");
        Assert.Contains(home.Tasks, t => t.RequestId == number && t.RequestedBy == "Omar Saleh");
        // The manager's attendance approvals must be exactly the two seeded items, in this order.
        Assert.Equal(new[] { "501", "502" }, home.PresenceAndLeaveSource.Select(p => p.ID));
        // Tapping a row's button opens a confirmation, and the following tap without an id answers
        // it. The refusal is checked for its prompt before it is confirmed.
        host.Execute("tap Approve 501");
        host.Execute("tap Approve");
        host.Execute("tap Refuse 502");
        Assert.Contains("Do you want to refuse this request? [Refuse] [Cancel]", host.Screen());
        host.Execute("tap Refuse");
        Session.Until(host, () => home.PresenceAndLeaveSource.Count == 0);

        Assert.True(home.IsEmptyPresenceAndLeave);
        // Obtains a token as the employee before reading that employee's notifications.
        Session.Wait(host, ContainerLocator.Container.Resolve<IAuthenticationService>().Token("1001", "Pass@1001"));
        var told = Session.Wait(host, ContainerLocator.Container.Resolve<INotificationService>().GetUserNotifications("1001"));
        Assert.Contains(told, n => n.Subject == "Your check-in of 2026-12-10 07:42 was approved by Huda Nasser.");
        // The row opens the task again after coming back to Home.
        foreach (var time in new[] { 1, 2 })
        {
            // The row is tapped by the requester name shown on it, looked up from the task with
            // this number.
            host.Execute($"tap {home.Tasks.Single(t => t.RequestId == number).RequestedBy}");
            Session.Until(host, () => host.CurrentPage is RequestInfoPage);
            Assert.Contains($"Request #{number}", host.Screen());
            Assert.Contains("Requester: Omar Saleh", host.Screen());
            VacationTests.Do(host, "back", () => host.CurrentPage is HomePage);
        }
    }

    [Fact]
    public void SignOutAsksFirstThenReturnsToLoginAlsoAfterARestart()
    {
        var (host, _) = OpenHome("1004");

        host.Execute("tap logout");
        host.Execute("tap cancel");
        Assert.IsType<HomePage>(host.CurrentPage);
        host.Execute("tap logout");
        host.Execute("tap ok");
        host.Execute("tap accept");

        Assert.IsType<LoginPage>(host.CurrentPage);
        Assert.Null(Setting.UserInfo);
        // A fresh host built from CreateMauiApp must also open on Login. This shows that sign-out
        // cleared what is persisted, not only the page stack.
        Assert.IsType<LoginPage>(HostApp.Start(MauiProgram.CreateMauiApp).CurrentPage);
    }
}
