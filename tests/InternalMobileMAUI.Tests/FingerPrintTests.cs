/*
 * Tests the fingerprint-collection appointment flow: booking one of the allowed dates, refusing
 * today's date, keeping Save disabled until a type is picked, and a manager's approval that the
 * employee then reads through IUserRequestService. Book reads the page's FingerPrintPageViewModel
 * directly to choose a date and to wait on its flags. It returns the request id the view model
 * holds after sending.
 */
using InternalMobileMAUI.Helpers;
using InternalMobileMAUI.Services;
using InternalMobileMAUI.ViewModels;
using InternalMobileMAUI.Views;
using Prism.Ioc;

namespace InternalMobileMAUI.Tests;

public class FingerPrintTests
{
    /// <summary>
    /// Books and sends an appointment on the first allowed date; gives its request number.
    /// </summary>
    private static string Book(Microsoft.Maui.Host.HostApp host)
    {
        Session.FromServices(host, "Fingerprint");
        Session.Until(host, () => host.CurrentPage.BindingContext is FingerPrintPageViewModel { Dates.Count: > 0 });
        var viewModel = (FingerPrintPageViewModel)host.CurrentPage.BindingContext;
        host.Execute("pick type 1");
        // The first key of Dates is typed as the appointment day, so the date is one the page
        // itself offers.
        host.Execute($"type date {viewModel.Dates.Keys.First():yyyy-MM-dd}");
        host.Execute("type time 09:30");
        host.Execute("tap submit");
        // Submit first shows a continue step, and send is tapped only once IsContinueVisible is
        // true.
        Session.Until(host, () => viewModel.IsContinueVisible);
        host.Execute("tap send");
        // Stops waiting when the view model has an id and the continue step is hidden, or when the
        // page no longer uses this view model.
        Session.Until(host, () => viewModel.Request.Id != null && !viewModel.IsContinueVisible || host.CurrentPage.BindingContext != viewModel);
        return viewModel.Request.Id;
    }

    [Fact]
    public void AnEmployeeBooksAnAllowedDateAndADateOutsideThemIsRefused()
    {
        var host = Session.SignIn("1001");
        Session.FromServices(host, "Fingerprint");
        Session.Until(host, () => host.CurrentPage.BindingContext is FingerPrintPageViewModel { IsFormEnabled: true });
        var viewModel = (FingerPrintPageViewModel)host.CurrentPage.BindingContext;
        host.Execute("pick type 1");
        // Today's date serves as the refused case; the assertion below expects it not to be among
        // the allowed dates.
        host.Execute($"type date {DateTime.Today:yyyy-MM-dd}");
        host.Execute("tap submit");
        Session.Until(host, () => host.Screen().Contains("[alert]"));
        Assert.Contains($"[alert] Sorry: {DateTime.Today:yyyy-MM-dd} is not an allowed date", host.Screen());
        Assert.False(viewModel.IsContinueVisible);
        // Leaves the page so that Book opens Fingerprint again from Services.
        host.Execute("back");

        var number = Book(host);

        Session.Until(host, () => host.CurrentPage is RequestInfoPage);
        Assert.Matches($"Request #{number}\\s+Label #type: Fingerprint-collection appointment\\s+Label #status: Pending Approval", host.Screen());
    }

    [Fact]
    public void SaveStaysOffUntilAPlaceIsChosen()
    {
        var (host, _) = HomeTests.OpenHome("1001");
        host.Execute("tap services");
        host.Execute("tap Fingerprint");
        Session.Until(host, () => host.Screen().Contains("#submit"));
        Assert.Contains("Button #submit: Save (disabled)", host.Screen());

        host.Execute("pick type 2");
        // The label must end right after Save, with no (disabled) suffix, once a type is picked.
        Assert.Contains("Button #submit: Save" + Environment.NewLine, host.Screen());
    }

    [Fact]
    public void TheManagerApprovesAnAppointmentAndTheEmployeeSeesItApproved()
    {
        // The booking employee is signed in only for this call; the returned number is then used
        // from the manager's session.
        var number = Book(Session.SignIn("1004"));

        var manager = Session.SignIn("1002");
        Session.FromMenu(manager, "inbox", number);
        manager.Execute("type managerNotes see you at 9:30");
        manager.Execute("tap approve");
        Session.Until(manager, () => manager.CurrentPage is TasksPage);
        Assert.DoesNotContain("[alert]", manager.Screen());

        var employee = Session.SignIn("1004");
        var mine = Session.Wait(employee, ContainerLocator.Container.Resolve<IUserRequestService>().GetRequest(number));
        Assert.Equal("Approved", mine.Status);
    }
}
