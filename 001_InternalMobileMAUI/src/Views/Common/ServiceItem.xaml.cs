/*
 * The code-behind for a service tile with bindable icon, title, command and command parameter.
 * Each property has a getter and setter over its BindableProperty, so XAML bindings can flow both
 * in and out. Nothing here pushes values into child controls; the tile's markup reads them.
 */
namespace InternalMobileMAUI.Views.Common;
using System.Windows.Input;

public partial class ServiceItem
{
    public static readonly BindableProperty IconProperty =
        BindableProperty.Create(nameof(Icon), typeof(string), typeof(ServiceItem), string.Empty);

    public static readonly BindableProperty TitleProperty =
        BindableProperty.Create(nameof(Title), typeof(string), typeof(ServiceItem), string.Empty);

    /// <summary>
    /// Null by default, so a tile with no bound command does nothing when tapped.
    /// </summary>
    public static readonly BindableProperty CommandProperty =
        BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(ServiceItem), null);

    /// <summary>
    /// Typed as string, so a parameter of any other type cannot be stored in it.
    /// </summary>
    public static readonly BindableProperty CommandParameterProperty =
        BindableProperty.Create(nameof(CommandParameter), typeof(string), typeof(ServiceItem), null);

    public string Icon
    {
        get => (string)GetValue(IconProperty);
        set => SetValue(IconProperty, value);
    }

    public string Title
    {
        get => (string)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }

    public ICommand Command
    {
        get => (ICommand)GetValue(CommandProperty);
        set => SetValue(CommandProperty, value);
    }

    public string CommandParameter
    {
        get => (string)GetValue(CommandParameterProperty);
        set => SetValue(CommandParameterProperty, value);
    }


    /// <summary>
    /// Only forwards to the base; any extra per-property handling would go here.
    /// </summary>
    protected override void OnPropertyChanged(string propertyName)
    {
        base.OnPropertyChanged(propertyName);
    }

    public ServiceItem() => this.InitializeComponent();
}
