/*
 * Checks technical and management support tickets through the app. An employee files a ticket,
 * support staff reassign or complete it from Tasks, and the requester's status and notifications
 * are then read through the services. File and FileAndReassignManagementTicket fill and submit the
 * forms. SubServicesLoaded and EmployeesLoaded wait on a view model's lists before the next tap
 * that needs them. Each user works in the host returned by FacilitiesMaintenanceTests.SignIn.
 */
using InternalMobileMAUI.Services;
using Prism.Ioc;

namespace InternalMobileMAUI.Tests;

public class SupportTicketTests
{
    /// <summary>
    /// Opens the technical support form from Services and picks the service type
    /// (Hardware) and, when given, the sub service (Printer).
    /// </summary>
    private static Microsoft.Maui.Host.HostApp File(string user, bool withSubService)
    {
        var host = FacilitiesMaintenanceTests.SignIn(user);
        Session.FromServices(host, "Technical support");
        // The pickers are tapped only once the view model reports IsFormEnabled. Session.Until
        // gives up after ten seconds without failing.
        Session.Until(host, () => host.CurrentPage.BindingContext is ViewModels.TechnicalSupportPageViewModel { IsFormEnabled: true });
        host.Execute("tap servType");
        host.Execute("pick picker 0");
        if (withSubService)
        {
            SubServicesLoaded(host);
            host.Execute("tap subServ");
            FacilitiesMaintenanceTests.Until(host, "Printer");
            host.Execute("pick picker 1");
        }
        host.Execute("type details The printer on floor 2 does not print");
        host.Execute("tap submit");
        return host;
    }

    /// <summary>
    /// Waits for the chosen service's sub services, which the sub service popup lists as they are
    /// when it opens.
    /// </summary>
    private static void SubServicesLoaded(Microsoft.Maui.Host.HostApp host) =>
        Session.Until(host, () => ((ViewModels.TechnicalSupportPageViewModel)host.CurrentPage.BindingContext).SubServices?.Any() == true);

    /// <summary>
    /// Waits for the support page's employee list, whose answer also names the employee the page
    /// acts as.
    /// </summary>
    private static void EmployeesLoaded(Microsoft.Maui.Host.HostApp host) =>
        Session.Until(host, () => ((ViewModels.ServiceRequests.TechnicalSupport.NewTechnicalSupportTeamBranchPageViewModel)host.CurrentPage.BindingContext).EmployeeList != null);

    [Fact]
    public void AnEmployeeFilesATicketWithNotesTheSupportReassignsItTheOtherEmployeeCompletesItAndTheRequesterIsNotified()
    {
        var requester = File("1005", withSubService: false);
        // The first filing has no sub service, so the form refuses it with this message. The
        // filing below is a new form that has one.
        Assert.Contains("Choose the service and the sub service.", FacilitiesMaintenanceTests.Until(requester, "sub service."));
        requester = File("1005", withSubService: true);
        FacilitiesMaintenanceTests.Until(requester, "[alert]");
        // Confirms the submit alert with its Submit button. The ticket then takes notes, and the
        // status label shows it.
        requester.Execute("tap Submit");
        requester.Execute("type notes It shows error E05");
        requester.Execute("tap addNote");
        Assert.Contains("Label #status: Add notes", FacilitiesMaintenanceTests.Until(requester, "Label #status: Add notes"));

        // The reassignment by 1006 runs before the completion by 1007, and the requester's
        // notification below names Tariq Hamdan as the one who completed it.
        foreach (var (user, action) in new[] { ("1006", "reassign"), ("1007", "done") })
        {
            var support = FacilitiesMaintenanceTests.SignIn(user);
            Session.FromList(support, "inbox", "Technical support");
            EmployeesLoaded(support);
            if (action == "reassign")
                support.Execute("pick employee 0");
            support.Execute($"tap {action}");
            Assert.Contains("The request was updated.", FacilitiesMaintenanceTests.Until(support, "[toast]"));
        }

        requester = FacilitiesMaintenanceTests.SignIn("1005");
        // Single throws unless exactly one technical support request is returned, so none or
        // several fail the test.
        var ticket = Session.Wait(requester, ContainerLocator.Container.Resolve<IUserRequestService>().GetMyRequests(1, 1, "Technical support")).Single();
        Assert.Equal("Completed", ticket.Status);
        var notifications = Session.Wait(requester, ContainerLocator.Container.Resolve<INotificationService>().GetUserNotifications("1005"));
        Assert.Contains(notifications, n => n.Subject == "Your ticket was completed by Tariq Hamdan.");
    }

    /// <summary>
    /// 1001 files a management ticket (Office services / Meeting rooms) from Services; 1006 opens
    /// it from Tasks, sets the Management support switch as given, picks Tariq Hamdan and taps
    /// Reassign. The ticket's number.
    /// </summary>
    private static string FileAndReassignManagementTicket(bool managementSupport)
    {
        var (requester, _) = HomeTests.OpenHome("1001");
        requester.Execute("tap services");
        requester.Execute("tap Management support");
        // The management form is recognised by IsManagement. It has no service type picker, so the
        // main service is picked instead.
        Session.Until(requester, () => requester.CurrentPage.BindingContext is ViewModels.TechnicalSupportPageViewModel { IsManagement: true });
        Assert.DoesNotContain("#servType", requester.Screen());
        requester.Execute("tap mainServ");
        requester.Execute("pick picker 0");
        SubServicesLoaded(requester);
        requester.Execute("tap subServ");
        FacilitiesMaintenanceTests.Until(requester, "Meeting rooms");
        requester.Execute("pick picker 1");
        requester.Execute("tap submit");
        FacilitiesMaintenanceTests.Until(requester, "[alert]");
        // Dismisses the submit alert with Cancel, then reads the new ticket's number from the view
        // model so that 1006 can open it by number.
        requester.Execute("tap Cancel");
        var number = ((ViewModels.TechnicalSupportPageViewModel)requester.CurrentPage.BindingContext).TicketId.ToString();

        var support = FacilitiesMaintenanceTests.SignIn("1006");
        Session.FromMenu(support, "inbox", number);
        // The returned screen text must name the chosen main and sub service before the support
        // employee acts.
        Assert.Contains("Office services / Meeting rooms", FacilitiesMaintenanceTests.Until(support, "Tariq Hamdan"));
        // The managementReassign switch is tapped only when asked for. The two tests below show
        // where the ticket goes in each case.
        if (managementSupport)
            support.Execute("tap managementReassign");
        support.Execute("pick employee 0");
        support.Execute("tap reassign");
        Assert.Contains("The request was updated.", FacilitiesMaintenanceTests.Until(support, "[toast]"));
        return number;
    }

    [Fact]
    public void AManagementTicketReassignedWithManagementSupportOnGoesToTheEmployeeWhoCompletesItFromTasks()
    {
        // With the switch on, the ticket reaches 1007's Tasks by number. After completion, the
        // requester's My requests row reads Management support, then Completed.
        var number = FileAndReassignManagementTicket(managementSupport: true);
        var employee = FacilitiesMaintenanceTests.SignIn("1007");
        Session.FromMenu(employee, "inbox", number);
        EmployeesLoaded(employee);
        employee.Execute("tap done");
        Assert.Contains("The request was updated.", FacilitiesMaintenanceTests.Until(employee, "[toast]"));

        var requester = FacilitiesMaintenanceTests.SignIn("1001");
        Session.FromMenu(requester, "requests");
        Assert.Matches($@"#{number}\s+Label: Management support\s+Label: Completed", FacilitiesMaintenanceTests.Until(requester, $"#{number}"));
    }

    [Fact]
    public void AManagementTicketReassignedWithManagementSupportOffWaitsForTheTeamAsATechnicalTicketThatItCompletes()
    {
        // With the switch off, the ticket shows in 1006's Tasks labelled Technical support, and
        // 1006 completes it.
        var number = FileAndReassignManagementTicket(managementSupport: false);
        var support = FacilitiesMaintenanceTests.SignIn("1006");
        Session.FromMenu(support, "inbox");
        Assert.Matches($@"#{number}\s+Label: Technical support", FacilitiesMaintenanceTests.Until(support, $"#{number}"));
        support.Execute($"tap #{number}");
        EmployeesLoaded(support);
        support.Execute("tap done");
        Assert.Contains("The request was updated.", FacilitiesMaintenanceTests.Until(support, "[toast]"));
    }

    [Fact]
    public void CancellingAsksForConfirmationAndCancels()
    {
        var requester = File("1005", withSubService: true);
        FacilitiesMaintenanceTests.Until(requester, "[alert]");
        // Cancel answers the alert left by submit. The lower-case cancel is the page's button,
        // which then asks for confirmation.
        requester.Execute("tap Cancel");
        requester.Execute("tap cancel");
        Assert.Contains("Do you want to cancel this request?", FacilitiesMaintenanceTests.Until(requester, "[alert]"));
        // Submit confirms the cancellation, and the service then reports the ticket as Cancelled.
        requester.Execute("tap Submit");
        FacilitiesMaintenanceTests.Until(requester, "#status: Cancel");
        var ticket = Session.Wait(requester, ContainerLocator.Container.Resolve<IUserRequestService>().GetMyRequests(1, 1, "Technical support")).Single();
        Assert.Equal("Cancelled", ticket.Status);
    }
}
