using InternalMobileMAUI.Models;
using InternalMobileMAUI.Services;
using Microsoft.Maui.Host;
using Prism.Ioc;

namespace InternalMobileMAUI.Tests;

public class J4ScratchTests
{
    static HostApp host;
    static void Do(string c) { try { host.Execute(c); host.Dispatcher.Pump(300); } catch (Exception e) { File.AppendAllText("/tmp/j4/s2.txt", "! " + e.Message + "\n"); } File.AppendAllText("/tmp/j4/s2.txt", "> " + c + "\n" + host.Screen()); }
    static void As(string user) { host = Session.SignIn(user); Session.Wait(host, ContainerLocator.Container.Resolve<IAuthenticationService>().UpdateUserInfo().ContinueWith(t => 0)); File.AppendAllText("/tmp/j4/s2.txt", "#### " + user + "\n"); }
    static void Open(string page, params (string, object)[] p) { Session.Open(host, page, p); File.AppendAllText("/tmp/j4/s2.txt", "open " + page + "\n" + host.Screen()); }

    [Fact]
    public void Scratch()
    {
        File.WriteAllText("/tmp/j4/s2.txt", "");
        As("1001");
        Open("RequestVacationPage");
        Do("tap btnVacationType"); Do("pick picker 0"); Do("pick period 4"); Do("tap btnSubstitute"); Do("tap Huda Nasser"); Do("type notes family trip"); Do("tap ''"); Do("tap 25"); Do("tap submit"); Do("tap OK");
        var number = host.Screen().Split('\n').First(l => l.Contains("#vacationNo")).Split(' ').Last().Trim();
        Do("tap ''"); Do("back"); Do("tap ''"); Do("tap 26"); 
        As("1002");
        Open("ManagerVacationPage", ("Task", new ServiceRequest { RequestId = number }));
        Do("type notes ok from me"); Do("tap approve");
        As("1003");
        Open("ManagerVacationPage", ("Task", new ServiceRequest { RequestId = number }));
        Do("tap approveMain");
        As("1001");
        Open("VacationViewPage", ("RequestId", number));
        Open("ManagerVacationPage", ("Task", new ServiceRequest { RequestId = number }));
        Do("tap postpone"); Do("type postponedDate " + DateTime.Today.AddDays(40).ToString("yyyy-MM-dd")); Do("type notes later please"); Do("tap submit");
        As("1002");
        Open("ManagerVacationPage", ("Task", new ServiceRequest { RequestId = number }));
        Do("tap approvePostpone");
        As("1001");
        Open("NewVacationCancelationPage");
        Do($"type note{number} plans changed"); Do($"tap Cancel {number}"); Do("tap No");
        Do($"tap Cancel {number}"); Do("tap Yes"); Do("tap OK");
        As("1002");
        var tasks = Session.Wait(host, ContainerLocator.Container.Resolve<IWorkflowService>().GetMyTasks(1, 10));
        var cancel = tasks.First(t => t.ServiceCode == "VacationCancelation").RequestId;
        Open("VacationCancelationDetailsPage", ("Tasks", new ServiceRequest { RequestId = cancel }), ("Request", new ServiceRequest { RequestId = cancel }));
        Do("tap approve"); Do("tap OK");
        As("1001");
        Open("VacationViewPage", ("RequestId", number));
        Open("VacationCancelationPage");
    }
}
