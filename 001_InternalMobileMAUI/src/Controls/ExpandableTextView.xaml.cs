/*
 * Shows a text as a short preview until its toggle button is pressed, then shows it whole;
 * pressing again shortens it. A change to Text runs OnTextChanged and then UpdateText. A click
 * flips _isExpanded and calls UpdateText too, so the label and the button caption always follow
 * both the text and the state. Time copies its value into TimeLabel, IsReaded picks one of two
 * button background colours, and LogId only stores its value.
 */
namespace InternalMobileMAUI.Controls;

public partial class ExpandableTextView : VerticalStackLayout
{
    private bool _isExpanded = false;
    /// <summary>
    /// Text longer than this is cut while collapsed. For example, a 150-character text shows its
    /// first 100 characters plus "..." (103 in all). A text of exactly 100 characters is shown
    /// whole, because the check is strictly greater than.
    /// </summary>
    private int _maxLength = 100; // Adjust the maximum length as needed

    /// <summary>
    /// Holds whatever UpdateText last put into ContentLabel.
    /// </summary>
    private string subText;
    public static readonly BindableProperty TextProperty =
        BindableProperty.Create(nameof(Text), typeof(string), typeof(ExpandableTextView),
            propertyChanged: OnTextChanged);

    public static readonly BindableProperty TimeProperty =
        BindableProperty.Create(nameof(Time), typeof(string), typeof(ExpandableTextView),
            propertyChanged: (bindable, _, newValue) => ((ExpandableTextView)bindable).TimeLabel.Text = (string)newValue);
    public static readonly BindableProperty LogIdProperty =
        BindableProperty.Create(nameof(LogId), typeof(int), typeof(ExpandableTextView));
    public static BindableProperty IsReadedProperty = BindableProperty.Create(
      nameof(IsReaded), typeof(bool), typeof(ExpandableTextView), propertyChanged: (bindable, _, newVal) => {
          var control = (ExpandableTextView)bindable;
          control.ToggleButton.BackgroundColor = (bool)newVal ? Microsoft.Maui.Graphics.Color.FromArgb("#FFFFFF") : Microsoft.Maui.Graphics.Color.FromArgb("#F1F7FE");

      });
    public ExpandableTextView()
    {
        InitializeComponent();
        // This is wired after InitializeComponent because ToggleButton, like the other named XAML
        // elements, exists only once that call has run.
        ToggleButton.Clicked += ToggleButton_Clicked; ;
    }

    public string Text
    {
        // Bindings and this setter both fill the label through OnTextChanged.
        get => (string)GetValue(TextProperty);
        set
        {
            SetValue(TextProperty, value);
        }
    }

    public string Time
    {
        get => (string)GetValue(TimeProperty);
        set
        {
            SetValue(TimeProperty, value);
            TimeLabel.Text = value;
        }
    }

    public int LogId
    {
        set
        {
            // There is no getter, so the stored value can be read back only through
            // GetValue(LogIdProperty).
            SetValue(LogIdProperty, value);

        }
    }
    public bool IsReaded
    {
        set
        {
            SetValue(IsReadedProperty, value);
            ToggleButton.BackgroundColor = value ? Microsoft.Maui.Graphics.Color.FromArgb("#FFFFFF") : Microsoft.Maui.Graphics.Color.FromArgb("#F1F7FE");


        }
    }

    private static void OnTextChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable is ExpandableTextView control)
        {
            control.UpdateText();
        }
    }

    private void UpdateText()
    {
        // A null Text is treated as empty, so the Length check below cannot throw.
        string text = Text ?? string.Empty;
        subText = text.Length > _maxLength && !_isExpanded ? text.Substring(0, _maxLength) + "..." : text;
        ContentLabel.Text = subText;
        // The caption comes from the same _isExpanded flag that decides the cut, so it always
        // matches what the label shows.
        ToggleButton.Text = _isExpanded ? "عرض اقل" : "عرض المزيد..";
    }

    private void ToggleButton_Clicked(object sender, EventArgs e)
    {
        // The flag is flipped before UpdateText so that the redraw uses the new state.
        _isExpanded = !_isExpanded;
        UpdateText();
    }
}
