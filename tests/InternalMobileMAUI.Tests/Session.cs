using InternalMobileMAUI.Constants;
using InternalMobileMAUI.Services;
using InternalMobileMAUI.Views;
using Microsoft.Maui.Host;
using Prism.Ioc;
using Prism.Navigation;

namespace InternalMobileMAUI.Tests;

/// <summary>
/// Starts the app signed in as a seeded employee and opens pages the way the app does, waiting on
/// the host's one UI thread for the app's work.
/// </summary>
internal static class Session
{
    public static HostApp SignIn(string user)
    {
        GatewayHost.Start().GetAwaiter().GetResult();
        var host = AppHost.Start();
        Wait(host, ContainerLocator.Container.Resolve<IAuthenticationService>().Token(user, "Pass@" + user));
        return host;
    }

    public static void Open(HostApp host, string page, params (string Key, object Value)[] parameters)
    {
        var navigation = new NavigationParameters();
        foreach (var (key, value) in parameters)
            navigation.Add(key, value);
        Wait(host, ContainerLocator.Container.Resolve<INavigationService>().NavigateAsync(page, navigation));
        host.Dispatcher.Pump(500);
    }

    /// <summary>
    /// Opens Home as sign-in does and taps its button with that name ("menu", "services", ...).
    /// </summary>
    public static void FromHome(HostApp host, string button)
    {
        Open(host, Screens.HomePage);
        host.Execute($"tap {button}");
    }

    /// <summary>
    /// Opens the services page from Home and taps the tile with that title.
    /// </summary>
    public static void FromServices(HostApp host, string tile)
    {
        FromHome(host, "services");
        host.Execute($"tap {tile}");
    }

    /// <summary>
    /// Opens the menu from Home and taps its item with that name.
    /// </summary>
    public static void FromMenu(HostApp host, string item)
    {
        FromHome(host, "menu");
        host.Execute($"tap {item}");
    }

    /// <summary>
    /// Opens the request with that number from a list of the menu ("requests": My requests,
    /// "inbox": Tasks) by tapping its row.
    /// </summary>
    public static void FromMenu(HostApp host, string list, string number) => FromList(host, list, $"#{number}");

    /// <summary>
    /// Opens a list of the menu, opened from Home, and taps its first row reading that text once shown.
    /// </summary>
    public static void FromList(HostApp host, string list, string row)
    {
        FromMenu(host, list);
        Until(host, () => host.Screen().Contains(row));
        host.Execute($"tap {row}");
        Until(host, () => host.CurrentPage is not (RequestsPage or TasksPage));
    }

    /// <summary>
    /// Lets the app work until the condition holds (at most ten seconds).
    /// </summary>
    public static void Until(HostApp host, Func<bool> condition)
    {
        var end = DateTime.Now.AddSeconds(10);
        while (!condition() && DateTime.Now < end)
            host.Dispatcher.Pump(20);
    }

    public static T Wait<T>(HostApp host, Task<T> task)
    {
        while (!task.IsCompleted)
            host.Dispatcher.Pump(20);
        return task.GetAwaiter().GetResult();
    }
}
