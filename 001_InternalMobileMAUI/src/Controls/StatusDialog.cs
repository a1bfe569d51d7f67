namespace InternalMobileMAUI.Controls;

/// <summary>
/// Shows the page busy with a message while a call runs; disposing it ends that.
/// </summary>
public sealed class StatusDialog : IDisposable
{
    private readonly Page page;

    private StatusDialog(Page page) => this.page = page;

    public static StatusDialog Display(string message, Page page = null)
    {
        page ??= Application.Current.Windows[0].Page;
        page.IsBusy = true;
        CommunityToolkit.Maui.Alerts.Toast.Make(message).Show();
        return new StatusDialog(page);
    }

    public void Dispose() => page.IsBusy = false;
}
