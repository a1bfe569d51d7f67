/*
 * Checks an entry's text against a loose phone-number pattern on every change and stores the
 * result in IsValid. Matching text gets the color captured at attach, and other text turns white.
 */
using System.Text.RegularExpressions;
using Microsoft.Maui.Graphics;

namespace InternalMobileMAUI.Behaviors;
class IsNumValidateBehavior : Behavior<InputView>
{
    /// <summary>
    /// Optional pluses, an optional '(', 1 to 9 digits, an optional ')', then any run of digits,
    /// spaces, '-', '.' or '/'. "+(33) 1.23" matches; empty text fails.
    /// </summary>
    const string regex = @"^[+]*[(]{0,1}[0-9]{1,9}[)]{0,1}[-\s\./0-9]*$";

    Color TextColor;

    public bool IsValid { get; private set; }

    protected override void OnAttachedTo(InputView bindable)
    {
        base.OnAttachedTo(bindable);
        TextColor = ((Entry)bindable).TextColor;
        bindable.TextChanged += HandleTextChanged;
    }

    void HandleTextChanged(object sender, TextChangedEventArgs e)
    {
        if (new Regex(regex).IsMatch(e.NewTextValue ?? string.Empty))
        {
            IsValid = true;
            ((InputView)sender).TextColor = TextColor;
        }
        else
        {
            IsValid = false;
            ((InputView)sender).TextColor = Colors.White;
        }
    }

    protected override void OnDetachingFrom(InputView bindable)
    {
        base.OnDetachingFrom(bindable);
        bindable.TextChanged -= HandleTextChanged;
    }
}
