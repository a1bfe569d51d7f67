using System;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Maui.Graphics;

namespace InternalMobileMAUI.Behaviors;
class PhoneValidateBehavior : Behavior<InputView>
{
    /// <summary>
    /// Matches a 0 followed by 5–7 and then 6 or 7 digits, such as "06123456" or "061234567".
    /// spacedRegex matches spaced pairs, such as "06 12 34 56".
    /// </summary>
    const string regex = @"^(0[5-7](\d{2}){3}|0[5-7]{1}[0-9]{7}|0[5-7]{1}[0-9]{7})$";
    const string spacedRegex = @"^(0[5-7](\s\d{2}){3})$";

    public bool IsValid { get; private set; }

    public Color TextColor { get; set; }

    public Color ErrorColor { get; set; }

    protected override void OnAttachedTo(InputView bindable)
    {
        base.OnAttachedTo(bindable);
        // The cast only supports Entry; any other InputView throws.
        TextColor = ((Entry)bindable).TextColor;
        bindable.TextChanged += HandleTextChanged;
    }

    void HandleTextChanged(object sender, TextChangedEventArgs e)
    {
        // Trailing spaces and semicolons are trimmed before matching.
        var text = (e.NewTextValue ?? string.Empty).TrimEnd(' ',';');

        var hasCountryCode = text.Contains("+262") || text.Contains("00262");
        var isMatch = new Regex(regex).IsMatch(text);
        var isSpacedMatch = new Regex(spacedRegex).IsMatch(text);

        // Text containing either substring is accepted whatever it holds. Any other text has to
        // match a pattern.
        if (isMatch || isSpacedMatch || hasCountryCode)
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
