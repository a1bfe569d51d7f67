/*
 * Tests the manager's notification list: opening the notification for a filed request, marking all
 * as read, and deleting with a confirmation. RequestToldToTheManager files a request through
 * HomeTests.FileRequest and opens Home as the manager, then the notifications page. It finds the
 * notification whose title ends with the request number.
 */
using InternalMobileMAUI.ViewModels;
using InternalMobileMAUI.Views;
using Microsoft.Maui.Host;

namespace InternalMobileMAUI.Tests;

public class NotificationTests
{
    /// <summary>
    /// The employee's request tells the manager (1002); the manager opens the notifications from
    /// Home. Returns the notification's id.
    /// </summary>
    private static (HostApp Host, NotificationPageViewModel Page, string Id) RequestToldToTheManager(string employee)
    {
        var number = HomeTests.FileRequest(employee);
        var (host, _) = HomeTests.OpenHome("1002");
        host.Execute("tap notifications");
        var page = (NotificationPageViewModel)host.CurrentPage.BindingContext;
        // Waits until Notifications is set. Single then requires exactly one title ending in
        // #number.
        Session.Until(host, () => page.Notifications != null);
        return (host, page, page.Notifications.Single(n => n.Title.EndsWith($"#{number}")).LogId.ToString());
    }

    [Fact]
    public void AnUnreadNotificationLeadsToItsRequestAndAllAreMarkedRead()
    {
        var (host, page, id) = RequestToldToTheManager("1004");
        Assert.Contains(page.Notifications, n => n.LogId.ToString() == id && n.IsReaded == false);

        host.Execute($"tap Open {id}");
        Session.Until(host, () => host.CurrentPage is RequestInfoPage);
        Assert.Contains("Vacation", host.Screen());
        host.Execute("back");
        host.Execute("tap actions");
        host.Execute("tap markAllRead");
        Session.Until(host, () => host.Screen().Contains("Marked as read."));

        Assert.All(page.Notifications, n => Assert.True(n.IsReaded));
    }

    [Fact]
    public void DeletingAsksFirstAndDecliningDeletesNothing()
    {
        var (host, page, id) = RequestToldToTheManager("1001");
        var count = page.Notifications.Count;

        host.Execute($"tap Delete {id}");
        host.Execute("tap No");
        // Refreshing after No reloads the list, so an unchanged count shows nothing was deleted on
        // the gateway.
        host.Execute("tap refresh");
        Assert.Equal(count, page.Notifications.Count);
        host.Execute($"tap Delete {id}");
        host.Execute("tap Yes");
        // The count must drop by exactly one after Yes.
        Session.Until(host, () => page.Notifications.Count == count - 1);

        Assert.DoesNotContain(page.Notifications, n => n.LogId.ToString() == id);
    }
}
