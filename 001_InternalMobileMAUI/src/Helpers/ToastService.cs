/*
 * Builds CommunityToolkit toasts and returns their Show task, so callers can await the toast.
 */
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Core;

namespace InternalMobileMAUI.Helpers;

/// <summary>
/// Toasts over the page.
/// </summary>
public class ToastService
{
    public Task ShowSuccessToastAsync(string message) => Toast.Make(message).Show();

    /// <summary>
    /// Here the caller sets how long the toast stays and its text size.
    /// </summary>
    public Task ShowToast(string message, ToastDuration duration, double textSize) => Toast.Make(message, duration, textSize).Show();
}
