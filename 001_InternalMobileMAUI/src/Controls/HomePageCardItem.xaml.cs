/*
 * The code-behind for a home-page card exposes a name, icon, new flag and command as bindable
 * properties. These can be bound from XAML, and the card's markup reads them. The service id is
 * not bindable and is written straight onto the root element's StyleId.
 */
using System.Windows.Input;

namespace InternalMobileMAUI.Controls;

public partial class HomePageCardItem
{
    /// <summary>
    /// Bindable properties the card's button and label show.
    /// </summary>
    public static readonly BindableProperty NameProperty =
        BindableProperty.Create(nameof(Name), typeof(string), typeof(HomePageCardItem), string.Empty);

    /// <summary>
    /// Defaults are an empty string for Name and Icon, false for IsNew and a null command, so an
    /// unbound card shows nothing and does nothing when tapped.
    /// </summary>
    public static readonly BindableProperty IconProperty =
        BindableProperty.Create(nameof(Icon), typeof(string), typeof(HomePageCardItem), string.Empty);

    public static readonly BindableProperty IsNewProperty =
        BindableProperty.Create(nameof(IsNew), typeof(bool), typeof(HomePageCardItem), false);

    public static readonly BindableProperty ServiceCommandProperty =
        BindableProperty.Create(nameof(ServiceCommand), typeof(ICommand), typeof(HomePageCardItem), null);

    public HomePageCardItem() => InitializeComponent();

    /// <summary>
    /// Not backed by a BindableProperty, so a binding cannot target it. It only works as a literal
    /// value, and it can only be written.
    /// </summary>
    public string ServiceId
    {
        set
        {
            root.StyleId = value;
        }
    }

    public string Name
    {
        get => (string)GetValue(NameProperty);
        set => SetValue(NameProperty, value);
    }

    public string Icon
    {
        get => (string)GetValue(IconProperty);
        set => SetValue(IconProperty, value);
    }

    public bool IsNew
    {
        get => (bool)GetValue(IsNewProperty);
        set => SetValue(IsNewProperty, value);
    }

    public ICommand ServiceCommand
    {
        get => (ICommand)GetValue(ServiceCommandProperty);
        set => SetValue(ServiceCommandProperty, value);
    }
}
