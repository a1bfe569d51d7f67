/*
 * Accepts only 1 to 9 digits, optionally in parentheses, and records the result in IsValid. Text
 * that fails is shown in ErrorColor, and text that passes gets the color captured at attach.
 */
using System.Text.RegularExpressions;
using Microsoft.Maui.Graphics;

namespace InternalMobileMAUI.Behaviors;
class PvValidateBehavior : Behavior<InputView>
{
    /// <summary>
    /// The two parentheses are optional independently, so "(42)", "(123" and "123)" all match. A
    /// tenth digit or any space fails.
    /// </summary>
    const string regex = @"^\(?([0-9]{1,9})\)?$";

    public bool IsValid { get; private set; }

    public Color TextColor { get; set; }

    public Color ErrorColor { get; set; }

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
            ((InputView)sender).TextColor = ErrorColor;
        }
    }

    protected override void OnDetachingFrom(InputView bindable)
    {
        base.OnDetachingFrom(bindable);
        bindable.TextChanged -= HandleTextChanged;
    }
}
