/*
 * The code-behind for a navigation bar with a bindable title, notification flag and menu flag.
 * Only Title is pushed into a control here: its change callback copies the new text into lblTitle.
 * The two flags are stored for the markup to bind.
 */
namespace InternalMobileMAUI.Views.Common;
using System.Runtime.CompilerServices;

public partial class NavBar
{
    /// <summary>
    /// The callback runs only when the value changes. Because the default is an empty string,
    /// assigning "" first leaves lblTitle's markup text untouched.
    /// </summary>
    public static readonly BindableProperty TitleProperty =
        BindableProperty.Create(nameof(Title), typeof(string), typeof(NavBar), string.Empty, propertyChanged: OnTitleChanged);

    public static readonly BindableProperty HasNotificationIconProperty =
        BindableProperty.Create(nameof(HasNotificationIcon), typeof(bool), typeof(NavBar), false);

    public static readonly BindableProperty HasMenuProperty =
        BindableProperty.Create(nameof(HasMenu), typeof(bool), typeof(NavBar), false);

    public string Title
    {
        set => SetValue(TitleProperty, value);
    }

    public bool HasNotificationIcon
    {
        set => SetValue(HasNotificationIconProperty, value);
    }

    public bool HasMenu
    {
        set => SetValue(HasMenuProperty, value);
    }

    public NavBar() => this.InitializeComponent();

    private static void OnTitleChanged(BindableObject bindable, object oldValue, object newValue)
    {
        // The cast assumes the property is only ever set on a NavBar.
        var navBar = (NavBar)bindable;
        navBar.lblTitle.Text = (string)newValue;
    }

    /// <summary>
    /// Only forwards to the base, so every property change follows the base behaviour.
    /// </summary>
    protected override void OnPropertyChanged(string propertyName)
    {
        base.OnPropertyChanged(propertyName);
    }
}
