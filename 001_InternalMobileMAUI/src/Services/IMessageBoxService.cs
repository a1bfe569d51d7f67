using CommunityToolkit.Maui.Alerts;

namespace InternalMobileMAUI.Services;

/// <summary>
/// Short messages shown over the page.
/// </summary>
public interface IMessageBoxService
{
    void ShortAlert(string message);
}

/// <summary>
/// Shows the messages as toasts.
/// </summary>
public class MessageBoxService : IMessageBoxService
{
    public void ShortAlert(string message) => Toast.Make(message).Show();
}
