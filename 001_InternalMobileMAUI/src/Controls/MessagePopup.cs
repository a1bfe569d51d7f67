using CommunityToolkit.Maui.Views;

namespace InternalMobileMAUI.Controls;

/// <summary>
/// Shows the text of an X_Entry in full, with a button that copies it and closes.
/// </summary>
public class MessagePopup : Popup
{
    public MessagePopup(X_Entry entry)
    {
        string text = entry.Text;
        Content = new VerticalStackLayout
        {
            new Label { Text = text },
            new Button
            {
                Text = "نسخ",
                Command = new Command(async () =>
                {
                    await Clipboard.SetTextAsync(text);
                    await CloseAsync();
                })
            }
        };
    }
}
