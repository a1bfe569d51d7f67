/*
 * Tap-to-copy for Label. Once the attached Copy property changes, a tap recognizer is added. A tap
 * sends the label's Text to the clipboard, and then a two-second confirmation snackbar appears.
 */
using Microsoft.Maui.Controls;
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Core;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Storage;

namespace InternalMobileMAUI.Behaviors;

public static class CopyLabel
{
    public static readonly BindableProperty CopyProperty =
        BindableProperty.CreateAttached(
            "Copy",
            typeof(bool),
            typeof(CopyLabel),
            false,
            propertyChanged: OnCopyChanged);

    public static void SetCopy(BindableObject view, bool value) => view.SetValue(CopyProperty, value);

    /// <summary>
    /// Runs on each change of Copy whatever the new value, so every change attaches one more
    /// recognizer. Views that are not a Label are ignored.
    /// </summary>
    private static void OnCopyChanged(BindableObject view, object oldValue, object newValue)
    {
        if (view is Label labe)
        {
            var tap = new TapGestureRecognizer();
            tap.Tapped += Tap_Tapped;
            labe.GestureRecognizers.Add(tap);
        }
    }

    private async static void Tap_Tapped(object sender, EventArgs e)
    {
        if (sender is Label labe)
        {
            await Clipboard.SetTextAsync(labe.Text);
            var snackbar = Snackbar.Make("تم نسخ النص بنجاح.", duration: TimeSpan.FromSeconds(2));
            await snackbar.Show().ConfigureAwait(true);
        }
    }
}
