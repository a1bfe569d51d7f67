/*
 * Drives the facilities-maintenance service end to end through the hosted app: an employee fills
 * the form and attaches a file, a second user accepts the request twice so it moves to accepted
 * and then completed, and the employee reopens it read-only. Each SignIn returns a new host.
 * Requests are counted or looked up through IUserRequestService, resolved from the Prism
 * container, so the checks read what the gateway holds and not only the screen. A second test
 * shows that a form without a fault type is refused and leaves the employee's request count
 * unchanged.
 */
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Services;
using Microsoft.Maui.Host;
using Prism.Ioc;

namespace InternalMobileMAUI.Tests;

public class FacilitiesMaintenanceTests
{
    /// <summary>
    /// Signs in with the user's details stored, as the Login page leaves them.
    /// </summary>
    internal static HostApp SignIn(string user)
    {
        var host = Session.SignIn(user);
        // ContinueWith returns the exception as a value, so the continuation completes even if the
        // update fails. The wait only ensures the stored details are in place before the test goes
        // on.
        Session.Wait(host, ContainerLocator.Container.Resolve<IAuthenticationService>().UpdateUserInfo().ContinueWith(t => t.Exception));
        return host;
    }

    /// <summary>
    /// The screen once it shows the text (the gateway's answer may come after the screen settles).
    /// </summary>
    internal static string Until(HostApp host, string text)
    {
        // Pumps the dispatcher in 100 ms slices up to 50 times, about five seconds. It returns the
        // screen whether or not the text appeared, so the caller's assertion reports the miss.
        for (var i = 0; i < 50 && !host.Screen().Contains(text); i++)
            host.Dispatcher.Pump(100);
        return host.Screen();
    }

    private static int MyMaintenanceRequests(HostApp host) =>
        Session.Wait(host, ContainerLocator.Container.Resolve<IUserRequestService>().GetMyRequests(1, 50, "Facilities maintenance")).Count();

    [Fact]
    public void AnEmployeeFilesARequestWithAFileTheTeamAcceptsAndCompletesItAndTheEmployeeSeesItCompleted()
    {
        var file = Path.Combine(Path.GetTempPath(), "leak.png");
        File.WriteAllBytes(file, Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGP4z8AAAAMBAQDJ/pLvAAAAAElFTkSuQmCC"));
        Environment.SetEnvironmentVariable("HOST_PICK_FILES", file);
        var employee = SignIn("1001");
        Session.FromServices(employee, "Facilities maintenance");
        // The picker's items arrive asynchronously, so this waits for more than one item before
        // index 1 is picked.
        Session.Until(employee, () => employee.CurrentPage.FindByName("faultType") is Picker { Items.Count: > 1 });
        employee.Execute("pick faultType 1");
        employee.Execute("type buildSite Building A, floor 2");
        employee.Execute("type description Water leaking from the ceiling");
        employee.Execute("tap attach");
        Until(employee, "leak.png");
        employee.Execute("tap send");
        Assert.Contains("was sent", Until(employee, "was sent"));
        // Asks for a single item of the employee's maintenance requests and takes its number.
        // Single throws unless exactly one item comes back.
        var number = Session.Wait(employee, ContainerLocator.Container.Resolve<IUserRequestService>().GetMyRequests(1, 1, "Facilities maintenance")).Single().RequestId;

        var team = SignIn("1005");
        // The same accept button is tapped twice, reopening the inbox each time. The first pass
        // must report accepted and the second completed.
        foreach (var step in new[] { "accepted", "completed" })
        {
            Session.FromList(team, "inbox", "Facilities maintenance");
            Assert.Contains("leak.png", Until(team, "leak.png"));
            team.Execute("tap accept");
            Assert.Contains($"The request was {step}.", Until(team, "[alert]"));
            team.Execute("tap OK");
        }

        employee = SignIn("1001");
        Session.FromMenu(employee, "requests", number);
        var screen = Until(employee, "leak.png");
        Assert.Contains("Completed", screen);
        Assert.Contains("leak.png", screen);
        Assert.Contains("'Water leaking from the ceiling' (Description) (disabled)", screen);
    }

    [Fact]
    public void ARequestWithoutAFaultTypeIsRefused()
    {
        var employee = SignIn("1007");
        var before = MyMaintenanceRequests(employee);
        Session.FromServices(employee, "Facilities maintenance");
        employee.Execute("type buildSite Building B");
        employee.Execute("tap send");
        Assert.Contains("[alert] Error: Choose the fault type.", Until(employee, "[alert]"));
        // The count taken before the form was opened must still match, which shows the refused
        // send created nothing on the gateway.
        Assert.Equal(before, MyMaintenanceRequests(employee));
    }
}
