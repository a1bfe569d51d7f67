using InternalMobileMAUI.Models.PelreNorEservicesModels;
using InternalMobileMAUI.Services;
using InternalMobileMAUI.ViewModels;
using InternalMobileMAUI.Views;
using Microsoft.Maui.Host;
using Prism.Ioc;

namespace InternalMobileMAUI.Tests;

public class NotificationTests
{
    /// <summary>
    /// The employee files a leave, which tells the manager (1002); the manager opens the
    /// notifications from Home. Returns the notification's id.
    /// </summary>
    private static (HostApp Host, NotificationPageViewModel Page, string Id) LeaveToldToTheManager(string employee)
    {
        var host = Session.SignIn(employee);
        var filed = Session.Wait(host, ContainerLocator.Container.Resolve<ILeaveService>().AddLeave(new Leave { Kind = "1", LeaveStartDate = DateTime.Today, TimeFrom = TimeSpan.FromHours(10), TimeTo = TimeSpan.FromHours(11) }));
        (host, _) = HomeTests.OpenHome("1002");
        host.Execute("tap notifications");
        var page = (NotificationPageViewModel)host.CurrentPage.BindingContext;
        Session.Until(host, () => page.Notifications != null);
        return (host, page, page.Notifications.Single(n => n.Title.EndsWith($"#{filed.Data.RequestId}")).LogId.ToString());
    }

    [Fact]
    public void AnUnreadNotificationLeadsToItsRequestAndAllAreMarkedRead()
    {
        var (host, page, id) = LeaveToldToTheManager("1004");
        Assert.Contains(page.Notifications, n => n.LogId.ToString() == id && n.IsReaded == false);

        host.Execute($"tap Open {id}");
        Session.Until(host, () => host.CurrentPage is RequestInfoPage);
        Assert.Contains("Leave", host.Screen());
        host.Execute("back");
        host.Execute("tap actions");
        host.Execute("tap markAllRead");
        Session.Until(host, () => host.Screen().Contains("Marked as read."));

        Assert.All(page.Notifications, n => Assert.True(n.IsReaded));
    }

    [Fact]
    public void DeletingAsksFirstAndDecliningDeletesNothing()
    {
        var (host, page, id) = LeaveToldToTheManager("1001");
        var count = page.Notifications.Count;

        host.Execute($"tap Delete {id}");
        host.Execute("tap No");
        host.Execute("tap refresh");
        Assert.Equal(count, page.Notifications.Count);
        host.Execute($"tap Delete {id}");
        host.Execute("tap Yes");
        Session.Until(host, () => page.Notifications.Count == count - 1);

        Assert.DoesNotContain(page.Notifications, n => n.LogId.ToString() == id);
    }
}
