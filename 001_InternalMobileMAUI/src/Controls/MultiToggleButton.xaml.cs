/*
 * The code-behind for a group of buttons that act as one multi-way toggle. Values and items are
 * stored in bindable properties. The background colours are plain fields. Each change of
 * ItemsSource repaints every button in Container with the non-selected colour.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace InternalMobileMAUI.Controls;

public partial class MultiToggleButton
{
    public static readonly BindableProperty ValueProperty =
        BindableProperty.Create(nameof(Value), typeof(KeyValuePair<string, string>), typeof(MultiToggleButton), default(KeyValuePair<string, string>));

    public static readonly BindableProperty ItemsSourceProperty =
        BindableProperty.Create(nameof(ItemsSource), typeof(Dictionary<string, string>), typeof(MultiToggleButton), null);

    private Color _selectedBackgroundColor;
    private Color _nonSelectedBackgroundColor;

    /// <summary>
    /// The colour is only stored here; nothing in this class reads it back.
    /// </summary>
    public Color SelectedBacgroundColor
    {
        set => _selectedBackgroundColor = value;
    }

    public Color NonSelectedBackgroundColor
    {
        set => _nonSelectedBackgroundColor = value;
    }

    /// <summary>
    /// Write-only: the pair lives in ValueProperty, where bindings and the XAML can read it.
    /// </summary>
    public KeyValuePair<string, string> Value
    {
        set => SetValue(ValueProperty, value);
    }

    public Dictionary<string, string> ItemsSource
    {
        set => SetValue(ItemsSourceProperty, value);
    }

    protected override void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        base.OnPropertyChanged(propertyName);
        // Only an ItemsSource change repaints. Setting NonSelectedBackgroundColor alone leaves the
        // buttons as they are.
        if (propertyName != ItemsSourceProperty.PropertyName)
            return;

        // The colour is read at this moment, so NonSelectedBackgroundColor must be set before
        // ItemsSource. The Cast throws InvalidCastException if Container holds anything other than
        // a Button.
        foreach (var item in Container.Children.Cast<Button>())
        {
            item.BackgroundColor = _nonSelectedBackgroundColor;
        }
    }

    public MultiToggleButton() => this.InitializeComponent();
}
