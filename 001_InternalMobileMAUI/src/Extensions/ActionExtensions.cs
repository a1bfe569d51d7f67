namespace InternalMobileMAUI.Extensions;

/// <summary>
/// Work the view models run on the UI thread.
/// </summary>
public static class ActionExtensions
{
    /// <summary>
    /// Runs the work on the UI thread (at once when already there) and ends when it does.
    /// </summary>
    public static Task OnUiThread(this Func<Task> work)
    {
        var dispatcher = Application.Current?.Dispatcher;
        return dispatcher?.IsDispatchRequired == true ? dispatcher.DispatchAsync(work) : work();
    }
}
