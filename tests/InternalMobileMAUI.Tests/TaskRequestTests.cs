/*
 * Follows a task request through three users. Manager 1006 assigns it to 1007, 1007 sends
 * progress, and 1006 rejects the closing with a note. Finally 1007 sees the rejection and the
 * note. Each user works in the host returned by FacilitiesMaintenanceTests.SignIn.
 */
namespace InternalMobileMAUI.Tests;

public class TaskRequestTests
{
    [Fact]
    public void AManagerAssignsATaskTheEmployeeSendsItsProgressAndSeesTheRejectedClosingWithTheNote()
    {
        var manager = FacilitiesMaintenanceTests.SignIn("1006");
        Session.FromServices(manager, "Task request");
        // Waits for the category picker to be filled, because picking index 0 of an empty picker
        // has nothing to choose.
        Session.Until(manager, () => manager.CurrentPage.FindByName("mainCategory") is Picker { Items.Count: > 0 });
        manager.Execute("type title Prepare the quarterly report");
        manager.Execute("type startDate 2026-12-20");
        // The end date lies ten days before the start, so sending is refused with an error. The
        // end date is then moved after the start, and sending succeeds.
        manager.Execute("type endDate 2026-12-10");
        manager.Execute("pick mainCategory 0");
        manager.Execute("tap chooseEmployee");
        manager.Execute("type employeeNumber 1007");
        manager.Execute("tap addEmployee");
        manager.Execute("tap send");
        Assert.Contains("[alert] Error: The task must end on or after its start.", FacilitiesMaintenanceTests.Until(manager, "[alert]"));
        manager.Execute("tap OK");
        manager.Execute("type endDate 2026-12-30");
        manager.Execute("tap send");
        Assert.Contains("was assigned to Tariq Hamdan", FacilitiesMaintenanceTests.Until(manager, "[alert]"));

        var employee = FacilitiesMaintenanceTests.SignIn("1007");
        Session.FromList(employee, "inbox", "Task request");
        FacilitiesMaintenanceTests.Until(employee, "#progress");
        employee.Execute("type progress The report is ready.");
        employee.Execute("tap send");
        Assert.Contains("The progress was sent to your manager.", FacilitiesMaintenanceTests.Until(employee, "[alert]"));

        manager = FacilitiesMaintenanceTests.SignIn("1006");
        Session.FromList(manager, "inbox", "Task request");
        Assert.Contains("Notes: The report is ready.", FacilitiesMaintenanceTests.Until(manager, "#rejectClosing"));
        manager.Execute("tap rejectClosing");
        // Confirm answers the rejection prompt before the note is typed and saved.
        manager.Execute("tap Confirm");
        manager.Execute("type userNotes Add the audit figures too");
        manager.Execute("tap saveNotes");
        FacilitiesMaintenanceTests.Until(manager, "ErrorResultPage");

        employee = FacilitiesMaintenanceTests.SignIn("1007");
        Session.FromList(employee, "inbox", "Task request");
        var screen = FacilitiesMaintenanceTests.Until(employee, "Closing rejected");
        Assert.Contains("Closing rejected", screen);
        Assert.Contains("Notes: Add the audit figures too", screen);
    }
}
