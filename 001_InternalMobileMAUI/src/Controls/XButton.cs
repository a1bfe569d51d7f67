/*
 * A Button subclass adding a horizontal text alignment bindable property that defaults to Center.
 */
namespace InternalMobileMAUI.Controls;

public class XButton : Button
{
    public static readonly BindableProperty HorizontalTextAlignmentProperty =
        BindableProperty.Create(nameof(HorizontalTextAlignment), typeof(TextAlignment), typeof(XButton), TextAlignment.Center);

    public TextAlignment HorizontalTextAlignment
    {
        // Write-only. The value is stored in the bindable property, and readers must use GetValue.
        set => SetValue(HorizontalTextAlignmentProperty, value);
    }

    public XButton() : base()
    {

    }
}
