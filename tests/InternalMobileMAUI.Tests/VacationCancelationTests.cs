/*
 * Checks cancelling an approved vacation. Employee 1002 files one through the service and 1003
 * approves it. 1002 then asks for its cancellation with a note on the Vacation cancellation page,
 * and once 1003 approves the cancellation the days come back. A vacation not yet approved is
 * refused. SignIn, As, Do and Wait come from VacationTests, and As switches the signed-in employee
 * within one host.
 */
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using InternalMobileMAUI.Services;
using Microsoft.Maui.Host;
using Prism.Ioc;
using static InternalMobileMAUI.Tests.VacationTests;

namespace InternalMobileMAUI.Tests;

public class VacationCancelationTests
{
    private static IVacationService Vacations => ContainerLocator.Container.Resolve<IVacationService>();
    private static IVacationCancelationService Cancelations => ContainerLocator.Container.Resolve<IVacationCancelationService>();

    [Fact]
    public void AnApprovedVacationIsCancelledWithNotesAndItsDaysComeBack()
    {
        var host = SignIn("1002");
        var balance = Balance(host);
        var number = File(host, 3);
        As(host, "1003");
        Wait(host, Vacations.Approve(new ServicesRequestMessage { RequestId = number }));
        As(host, "1002");
        // One approval by 1003 is enough to take the days off, so a balance of 30 becomes 27.
        Assert.Equal(balance - 3, Balance(host));

        Session.FromServices(host, "Vacation cancellation");
        Session.Until(host, () => host.Screen().Contains($"Cancel {number}"));
        // The note field and the button are named after the request number, so request 42 uses
        // note42 and Cancel 42.
        host.Execute($"type note{number} plans changed");
        host.Execute($"tap Cancel {number}");
        // Answering No leaves the vacation cancelable, which the service confirms on the next
        // line.
        Do(host, "tap No", () => host.CurrentPage is not Views.Popups.ConfirmationPopup);
        Assert.Contains(Wait(host, Cancelations.GetEmpCancelableVacation("1002")).Data, vacation => vacation.RequestCode == number);
        host.Execute($"tap Cancel {number}");
        Do(host, "tap Yes", () => host.CurrentPage is Views.Popups.AlertPopup);
        Do(host, "tap OK", () => host.CurrentPage is not Views.Popups.AlertPopup);

        As(host, "1003");
        // Last picks the final task with service code VacationCancelation from GetMyTasks(1, 50),
        // and it throws if there is none.
        var cancelation = Wait(host, ContainerLocator.Container.Resolve<IWorkflowService>().GetMyTasks(1, 50)).Last(task => task.ServiceCode == "VacationCancelation").RequestId;
        Session.FromMenu(host, "inbox", cancelation);
        Session.Until(host, () => host.Screen().Contains("#approve"));
        Assert.Contains("plans changed", host.Screen());
        Do(host, "tap approve", () => host.Screen().Contains("[alert]"));

        As(host, "1002");
        Assert.Equal(balance, Balance(host));
        Assert.Equal("Cancelled", Wait(host, Vacations.GetDetails(number)).RequestStatus);
    }

    [Fact]
    public void AVacationNotYetApprovedCannotBeCancelled()
    {
        var host = SignIn("1001");
        var number = File(host, 1);

        // int.Parse requires the request number to be numeric. The refusal comes back in the
        // result's Message rather than as an exception.
        var refused = Wait(host, Cancelations.SendCancelRequest(new ServicesRequestMessage { Vacation = new VacationModel { Id = int.Parse(number) } }));

        Assert.Contains("cannot be cancelled", refused.Message);
        Assert.DoesNotContain(Wait(host, Cancelations.GetEmpCancelableVacation("1001")).Data, vacation => vacation.RequestCode == number);
    }

    /// <summary>
    /// The employee's vacation of that many days from three weeks on, filed through the service.
    /// </summary>
    private static string File(HostApp host, int days)
    {
        var vacation = new VacationModel { VactionType = 1, StartDate = DateTime.Today.AddDays(21).ToString("yyyy-MM-dd"), NoOfDays = days };
        return Wait(host, Vacations.Add(new ServicesRequestMessage { Vacation = vacation, RequestInfo = new IdValueModel("1004", "Sara Ali") })).Data.VacationNO;
    }

    /// <summary>
    /// Parses the first entry of empVacationBalance as a decimal; decimal.Parse uses the current
    /// culture.
    /// </summary>
    private static decimal Balance(HostApp host) => decimal.Parse(Wait(host, Vacations.GetDefaultDetails(1)).empVacationBalance[0].Balance);
}
