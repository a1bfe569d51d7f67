using CommunityToolkit.Maui.Alerts;

namespace InternalMobileMAUI.Helpers;

/// <summary>
/// Short messages over the page.
/// </summary>
public static class MtkAlert
{
    public static void Toast(string message) => CommunityToolkit.Maui.Alerts.Toast.Make(message).Show();
}
