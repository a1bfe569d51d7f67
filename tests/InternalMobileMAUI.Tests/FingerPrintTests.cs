using InternalMobileMAUI.Helpers;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Services;
using InternalMobileMAUI.ViewModels;
using Prism.Ioc;

namespace InternalMobileMAUI.Tests;

public class FingerPrintTests
{
    private static ServiceRequest Service => new() { ServiceCode = "FingerPrint", Title = "Fingerprint-collection appointment", WorkflowId = "FP" };

    /// <summary>
    /// Books and sends an appointment on the first allowed date; gives its request number.
    /// </summary>
    private static string Book(Microsoft.Maui.Host.HostApp host)
    {
        Session.Open(host, "FingerPrintPage", ("data", Service));
        var viewModel = (FingerPrintPageViewModel)host.CurrentPage.BindingContext;
        Session.Until(host, () => viewModel.Dates?.Count > 0);
        host.Execute("pick type 1");
        host.Execute($"type date {viewModel.Dates.Keys.First():yyyy-MM-dd}");
        host.Execute("type time 09:30");
        host.Execute("tap submit");
        Session.Until(host, () => viewModel.IsContinueVisible);
        host.Execute("tap send");
        Session.Until(host, () => viewModel.Request.Id != null && !viewModel.IsContinueVisible || host.CurrentPage.BindingContext != viewModel);
        return viewModel.Request.Id;
    }

    [Fact]
    public void AnEmployeeBooksAnAllowedDateAndADateOutsideThemIsRefused()
    {
        var host = Session.SignIn("1001");
        Session.Open(host, "FingerPrintPage", ("data", Service));
        var viewModel = (FingerPrintPageViewModel)host.CurrentPage.BindingContext;
        host.Execute("pick type 1");
        host.Execute($"type date {DateTime.Today:yyyy-MM-dd}");
        host.Execute("tap submit");
        Session.Until(host, () => host.Screen().Contains("[alert]"));
        Assert.Contains("[alert] Sorry", host.Screen());
        Assert.False(viewModel.IsContinueVisible);
        host.Execute("back");

        var number = Book(host);

        var request = Session.Wait(host, RestClient<ServiceRequest>.Get(string.Format(ApiRoutes.User.GetRequest, number))).Data;
        Assert.Equal("Pending Approval", request.Status);
    }

    [Fact]
    public void TheManagerApprovesAnAppointmentAndTheEmployeeSeesItApproved()
    {
        var number = Book(Session.SignIn("1004"));

        var manager = Session.SignIn("1002");
        var task = Session.Wait(manager, RestClient<ServiceRequest>.Get(string.Format(ApiRoutes.User.GetRequest, number))).Data;
        Session.Open(manager, "ManagerFingerPrintPage", ("data", task));
        manager.Execute("type managerNotes see you at 9:30");
        manager.Execute("tap approve");
        Session.Until(manager, () => Session.Wait(manager, RestClient<ServiceRequest>.Get(string.Format(ApiRoutes.User.GetRequest, number))).Data.Status != "Pending Approval");

        var employee = Session.SignIn("1004");
        var mine = Session.Wait(employee, ContainerLocator.Container.Resolve<IUserRequestService>().GetRequest(number));
        Assert.Equal("Approved", mine.Status);
    }
}
