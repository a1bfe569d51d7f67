/*
 * Tests the employee's request list with its status filter, stages and guide, the manager's tasks
 * inbox, the empty states of both lists, and that every service opens a page. Most requests are
 * put straight into the gateway's state by the private FileRequest under the state's lock. The
 * manager's vacation instead goes through IVacationService, using the app's own add call. Checks
 * read the rendered screen text, where requests appear as #number.
 */
using Gateway.Routes;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using InternalMobileMAUI.Services;
using InternalMobileMAUI.ViewModels;
using InternalMobileMAUI.Views;
using InternalMobileMAUI.Views.Common;
using Newtonsoft.Json.Linq;
using Prism.Ioc;

namespace InternalMobileMAUI.Tests;

/// <summary>
/// My requests (issue 15), the tasks inbox (16) and the services catalogue (17).
/// </summary>
public class RequestsTasksServicesTests
{
    /// <summary>A request of the employee, filed in the gateway's store as the request jobs file theirs.</summary>
    private static JObject FileRequest(string code, string kind, int status = WorkflowRequests.Pending)
    {
        // Unlike HomeTests.FileRequest, this does not call GatewayHost.Start; each test here signs
        // in before filing.
        var state = GatewayHost.State;
        lock (state)
        {
            // Returns the stored request object, from which callers read RequestId; the status
            // defaults to Pending.
            return WorkflowRequests.Add(state, state.Find(code), kind, kind, status);
        }
    }

    [Fact]
    public void AnEmployeeSeesTheirRequestsFiltersThemAndOpensTheStagesAndGuideOfOne()
    {
        var host = Session.SignIn("1001");
        // The two requests differ in status, so the Approved filter must keep the certificate and
        // drop the pending vacation.
        var (certificate, vacation) = ((string)FileRequest("1001", "SalaryCertification", WorkflowRequests.Approved)["RequestId"], (string)FileRequest("1001", "Vacation")["RequestId"]);
        Session.FromMenu(host, "requests");
        Session.Until(host, () => host.Screen().Contains($"#{certificate}"));
        Assert.Contains($"#{vacation}", host.Screen());
        host.Execute("tap filter");
        var status = (Picker)host.CurrentPage.FindByName("status");
        // The filter picker's items load asynchronously, so the index of Approved is looked up
        // once it appears rather than assumed.
        Session.Until(host, () => status.Items.Contains("Approved"));
        host.Execute($"pick status {status.Items.IndexOf("Approved")}");
        host.Execute("tap apply");
        // The pending vacation disappearing shows the filter was applied.
        Session.Until(host, () => !host.Screen().Contains($"#{vacation}"));
        Assert.Contains($"#{certificate}", host.Screen());

        host.Execute($"tap #{certificate}");
        Session.Until(host, () => host.CurrentPage is RequestInfoPage);
        host.Execute("tap Stages");
        Session.Until(host, () => host.Screen().Contains("Omar Saleh"));
        // Stages must show the requester stage as approved, followed by the employee's name.
        Assert.Matches("Requester\\s+Label: Approved\\s+Label: Omar Saleh", host.Screen());
        host.Execute("tap Guide");
        host.Execute("tap open");
        // Open on the guide must report that the guide's link was opened.
        Assert.Contains("opened https://eservices.example/guides/salary-certificate", host.Screen());
    }

    [Fact]
    public void AnEmployeeWithNoRequestsSeesTheEmptyState()
    {
        var host = Session.SignIn("1003");
        Session.FromHome(host, "allRequests");
        Session.Until(host, () => host.CurrentPage.BindingContext is RequestsPageViewModel { IsEmptyRequests: true });
        Assert.Contains("You have no requests.", host.Screen());
    }

    [Fact]
    public void AManagerOpensAWaitingVacationFromTasksApprovesItAndItLeavesTheInbox()
    {
        var employee = Session.SignIn("1004");
        // Filed by employee 1004 through the service, starting a week ahead for two days. Its
        // VacationNO is the number the inbox shows.
        var vacation = Session.Wait(employee, ContainerLocator.Container.Resolve<IVacationService>().Add(new ServicesRequestMessage
        {
            Vacation = new VacationModel { VactionType = 1, StartDate = DateTime.Today.AddDays(7).ToString("yyyy-MM-dd"), NoOfDays = 2 },
            RequestInfo = new IdValueModel("1001", "Omar Saleh")
        })).Data.VacationNO;
        var leave = (string)FileRequest("1004", "Leave")["RequestId"];
        var host = Session.SignIn("1002");
        // ContinueWith(t => 0) lets the wait finish even if UpdateUserInfo fails.
        Session.Wait(host, ContainerLocator.Container.Resolve<IAuthenticationService>().UpdateUserInfo().ContinueWith(t => 0));
        Session.FromMenu(host, "inbox");
        Session.Until(host, () => host.Screen().Contains($"#{vacation}"));
        Assert.Contains($"#{leave}", host.Screen());

        host.Execute($"tap #{vacation}");
        Session.Until(host, () => host.CurrentPage is ManagerVacationPage);
        // The page's view model must carry the same number that was tapped.
        Assert.Equal(vacation, ((ManagerVacationPageViewModel)host.CurrentPage.BindingContext).Task.RequestId);
        Session.Until(host, () => host.Screen().Contains("#approve"));
        host.Execute("tap approve");
        Session.Until(host, () => host.CurrentPage is TasksPage);
        // The inbox is refreshed explicitly so it is reloaded from the gateway after the approval.
        host.Execute("tap refresh");
        Session.Until(host, () => !host.Screen().Contains($"#{vacation}"));
        Assert.DoesNotContain($"#{vacation}", host.Screen());
        // The still-pending leave must remain while the approved vacation leaves the inbox.
        Assert.Contains($"#{leave}", host.Screen());
    }

    [Fact]
    public void AnEmployeeWithNothingWaitingSeesAnEmptyInbox()
    {
        var host = Session.SignIn("1004");
        Session.FromMenu(host, "inbox");
        Session.Until(host, () => host.CurrentPage.BindingContext is TasksPageViewModel { IsEmpty: true });
        Assert.Contains("Nothing is waiting for you.", host.Screen());
    }

    [Fact]
    public void EveryServiceOfTheCatalogueAndTheNewRequestPageOpensARegisteredPageAndBackReturns()
    {
        var (host, _) = HomeTests.OpenHome("1001");
        host.Execute("tap newRequest");
        Session.Until(host, () => host.CurrentPage.FindByName("services") is Layout);
        // Takes the command parameters of the New Request page's buttons in order; they must equal
        // the Services tiles', so both pages offer the same services.
        var buttons = ((Layout)host.CurrentPage.FindByName("services")).Children.Cast<Button>().Select(b => b.CommandParameter).ToList();
        host.Execute("back");
        host.Execute("tap services");
        var tiles = ((Layout)host.CurrentPage.FindByName("services")).Children.Cast<ServiceItem>().ToList();
        Assert.Equal(tiles.Select(t => t.CommandParameter), buttons);

        foreach (var tile in tiles)
        {
            host.Execute($"tap {tile.Title}");
            // Waits for navigation away from Services; the next assertion names the service if
            // none happened.
            Session.Until(host, () => host.CurrentPage is not ServicesPage);
            Assert.False(host.CurrentPage is ServicesPage, $"{tile.CommandParameter} did not open");
            // Up to three backs allow for services that push more than one page; after that,
            // Services must be showing.
            for (var i = 0; i < 3 && host.CurrentPage is not ServicesPage; i++)
                host.Execute("back");
            Assert.IsType<ServicesPage>(host.CurrentPage);
        }
    }
}
