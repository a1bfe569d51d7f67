using InternalMobileMAUI.Constants;

namespace InternalMobileMAUI;

/// <summary>
/// Where a view model goes after a request is sent; the names of Screens.
/// </summary>
public static class AppRoutes
{
    public const string HOME = Screens.HomePage;
    public const string REQUEST_SENT = Screens.RequestDetailsPage;
    public const string MANAGER_REQUEST_SENT = Screens.TasksPage;
}

/// <summary>
/// How a route is opened: CloseSwipe closes an open swipe item first.
/// </summary>
public class GoToOptions
{
    public bool CloseSwipe { get; set; }
}
