/*
 * A bordered wrapper around an inner entry, _Entry, whose properties pass values straight through
 * to that entry; only Text reads back. A tap on the border opens a MessagePopup given this
 * control. IsCopy decides whether that tap gesture is attached, and any change of IsVisible
 * empties the entry's text.
 */
using System.Runtime.CompilerServices;
using CommunityToolkit.Maui.Extensions;

namespace InternalMobileMAUI.Controls;

public partial class X_Entry : Border
{
    public X_Entry()
    {
        InitializeComponent();

		Tap.Tapped += Tap_Tapped;
    }

    private async void Tap_Tapped(object sender, EventArgs e)
    {
        // The popup's result is discarded; the handler only waits for the popup to close.
        _ = await Application.Current.MainPage.ShowPopupAsync(new MessagePopup(this)); 
    }


    #region Binding Properties

    public string Text
    {
        get => _Entry.Text;
        set => _Entry.Text = value;
    }


    public string FontFamily
    {
        set => _Entry.FontFamily = value;
    }

    public double FontSize
    {
        set => _Entry.FontSize = value;
    }

    public Microsoft.Maui.Controls.FontAttributes FontAttributes
    {
        set => _Entry.FontAttributes = value;
    }

    public Color TextColor
    {
        set => _Entry.TextColor = value;
    }

    public double CharacterSpacing
    {
        set => _Entry.CharacterSpacing = value;
    }

    public string Placeholder
    {
        set => _Entry.Placeholder = value;
    }

    public Color PlaceholderColor
    {
        set => _Entry.PlaceholderColor = value;
    }

    public bool IsTextPredictionEnabled
    {
        set => _Entry.IsTextPredictionEnabled = value;
    }

    public bool IsEnabled
    {
        // Assigning through an X_Entry reference reaches only the inner entry; the border's own
        // IsEnabled is left as it is.
        set => _Entry.IsEnabled = value;
    }

    /// <summary>
    /// False takes the tap gesture off, so tapping no longer opens the popup.
    /// </summary>
    public bool IsCopy
    {
        set
        {
            // Removing first stops repeated true assignments from adding Tap twice.
            GestureRecognizers.Remove(Tap);
            if (value)
                GestureRecognizers.Add(Tap);
        }
    }


    #endregion

    protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        base.OnPropertyChanged(propertyName);

        // This runs on both hiding and showing, so the text is cleared either way.
        if (propertyName == IsVisibleProperty.PropertyName)
        {
            _Entry.Text = null;
        }
    }

}
