/*
 * Tracks whether an attached Entry holds non-blank text in IsValid, and returns focus to the entry
 * whenever its trimmed text becomes empty. When the entry's binding context becomes a
 * FormItemGroup, its DefaultValue seeds the text, and TextChanged then runs the check.
 */
using InternalMobileMAUI.CustomControls;

namespace InternalMobileMAUI.Behaviors;

public class RequiredValidatorBehavior : Behavior<Entry>
{
    /// <summary>
    /// Starts false and changes only on TextChanged, so an entry whose text never changes stays
    /// invalid.
    /// </summary>
    public bool IsValid { get; private set; }

    protected override void OnAttachedTo(Entry bindable)
    {
        bindable.TextChanged += HandleTextChanged;

        bindable.BindingContextChanged += (sender, e) =>
        {
            if (bindable.BindingContext is FormItemGroup formItem)
            {
                // A null DefaultValue clears the entry instead.
                bindable.Text = formItem.DefaultValue ?? string.Empty;
            }
        };
        base.OnAttachedTo(bindable);
    }
    private void HandleTextChanged(object? sender, TextChangedEventArgs e)
    {
        if (sender is not Entry entry)
            return;

        string text = e.NewTextValue?.Trim() ?? string.Empty;

        if (string.IsNullOrWhiteSpace(text))
        {
            IsValid = false;
            // Unfocus followed by Focus puts focus back on the emptied entry.
            entry.Unfocus();
            entry.Focus();
            return;
        }
        else
        {
            IsValid = true;
        }
    }
    protected override void OnDetachingFrom(Entry bindable)
    {
        base.OnDetachingFrom(bindable);
        bindable.TextChanged -= HandleTextChanged;
    }
}
