/*
 * An integer view with a value and lower and upper limits. The CLR setters reject any change that
 * would break MinValue ≤ Value ≤ MaxValue. The constructors write the properties with SetValue,
 * which bypasses those checks.
 */
namespace InternalMobileMAUI.Controls;

public class NumberPicker : View
{
    public static readonly BindableProperty ValueProperty =
        BindableProperty.Create(nameof(Value), typeof(int), typeof(NumberPicker), 0);

    /// <summary>
    /// Defaults are 0 and 100, matching the parameterless constructor. Because of that, its first
    /// two SetValue calls change nothing and do not fire OnLimitChanged.
    /// </summary>
    public static readonly BindableProperty MinValueProperty =
        BindableProperty.Create(nameof(MinValue), typeof(int), typeof(NumberPicker), 0, propertyChanged: OnLimitChanged);

    public static readonly BindableProperty MaxValueProperty =
        BindableProperty.Create(nameof(MaxValue), typeof(int), typeof(NumberPicker), 100, propertyChanged: OnLimitChanged);

    public int Value
    {
        get => (int)GetValue(ValueProperty);
        // Out-of-range values are dropped silently. With limits 0 and 100, assigning 150 leaves
        // Value as it was. Bindings write ValueProperty directly and skip this check.
        set
        {
            if (value >= (int)GetValue(MinValueProperty) && value <= (int)GetValue(MaxValueProperty))
            {
                SetValue(NumberPicker.ValueProperty, value);
            }
        }
    }

    public int MinValue
    {
        get => (int)GetValue(MinValueProperty);
        set
        {
            // A new minimum above the current value is ignored. For example, with Value 1, setting
            // MinValue to 5 keeps the old minimum.
            if (value <= (int)GetValue(ValueProperty))
            {
                SetValue(NumberPicker.MinValueProperty, value);
            }
        }
    }

    public int MaxValue
    {
        get => (int)GetValue(MaxValueProperty);
        set
        {
            if (value >= (int)GetValue(ValueProperty))
            {
                SetValue(NumberPicker.MaxValueProperty, value);
            }
        }
    }

    /// <summary>
    /// Passes the current value back through the Value setter after either limit changes. The cast
    /// assumes the property belongs to a NumberPicker.
    /// </summary>
    static void OnLimitChanged(BindableObject bindable, object oldValue, object newValue)
    {
        (bindable as NumberPicker).Value = (int)(bindable as NumberPicker).GetValue(ValueProperty);
    }

    public NumberPicker()
    {
        SetValue(NumberPicker.MinValueProperty, 0);
        SetValue(NumberPicker.MaxValueProperty, 100);
        SetValue(NumberPicker.ValueProperty, 1);

    }

    /// <summary>
    /// For example, limits 5 and 10 give Max(5, Min(1, 10)) = 5, and limits −10 and 0 give Max(−10,
    /// 0) = 0.
    /// </summary>
    public NumberPicker(int minVal = 0, int maxVal = 100)
    {

        SetValue(NumberPicker.MinValueProperty, minVal);
        SetValue(NumberPicker.MaxValueProperty, maxVal);
        // Starts at 1, or at the nearer limit when 1 is outside them.
        SetValue(NumberPicker.ValueProperty, Math.Max(minVal, Math.Min(1, maxVal)));
    }
}
