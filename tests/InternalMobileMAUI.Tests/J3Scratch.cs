using InternalMobileMAUI.ViewModels;
namespace InternalMobileMAUI.Tests;
public class J3Scratch
{
    [Fact]
    public void Punch()
    {
        Environment.SetEnvironmentVariable("HOST_LATITUDE", "24.7137");
        Environment.SetEnvironmentVariable("HOST_LONGITUDE", "46.6754");
        var host = Session.SignIn("1004");
        Session.Open(host, "FingerPrintPage", ("data", new InternalMobileMAUI.Models.ServiceRequest()));
        Session.Wait(host, Prism.Ioc.ContainerLocator.Container.Resolve<InternalMobileMAUI.Services.IAuthenticationService>().UpdateUserInfo().ContinueWith(_ => 0));
        var vm = (ViewModelBase)host.CurrentPage.BindingContext;
        vm.AttndnceDprturCmd.Execute();
        Session.Until(host, () => host.CurrentPage.GetType().Name == "AttendanceDeparturePage");
        File.WriteAllText("/tmp/j3/punch.txt", host.Screen() + "\nPunch=" + Settings.Setting.PunchInOutTime);
    }
}
