/*
 * Builds a frame that holds a read-only Entry tied to this control's SelectedDate, TextColor and
 * Placeholder. A tap packs the stored language, theme colors, dates and current selection into
 * HijriCalendarOptions, opens HijriPickerView and listens for its DoneCommandAction. That action
 * delivers four strings, which the control keeps in its date properties before closing the modal.
 * In this way a chosen date flows from the picker back into the entry text.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using InternalMobileMAUI.Controls.HijriCalendar;
using Microsoft.Maui.Controls;

namespace InternalMobileMAUI.Controls;

/// <summary>
/// Date field shown as a read-only entry inside a frame. Tapping the entry opens HijriPickerView
/// as a modal, built from this control's bindable values.
/// </summary>
public class HijriDatePicker : VerticalStackLayout
{
	/// <summary>
	/// Only the wrappers the entry binds to (SelectedDate, Placeholder, TextColor) have getters, so
	/// the control reads the other values back with GetValue when it opens the calendar.
	/// </summary>
	public static readonly BindableProperty SelectedDateProperty = BindableProperty.Create(nameof(SelectedDate), typeof(string), typeof(HijriDatePicker), string.Empty);
	/// <summary>
	/// These three receive the picker's result in OnDate_Action; the control writes them but does
	/// not read them.
	/// </summary>
	public static readonly BindableProperty DayNameProperty = BindableProperty.Create(nameof(DayName), typeof(string), typeof(HijriDatePicker), string.Empty);
	public static readonly BindableProperty HijriDateProperty = BindableProperty.Create(nameof(HijriDate), typeof(string), typeof(HijriDatePicker), string.Empty);
	public static readonly BindableProperty GregorianDateProperty = BindableProperty.Create(nameof(GregorianDate), typeof(string), typeof(HijriDatePicker), string.Empty);
	public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(HijriDatePicker), string.Empty);
	/// <summary>
	/// There is no default, so Dates is null until set, and it is passed to the options as it is.
	/// </summary>
	public static readonly BindableProperty DatesProperty = BindableProperty.Create(nameof(Dates), typeof(Dictionary<DateTime, DateTime>), typeof(HijriDatePicker));
	public static readonly BindableProperty ThemeColorProperty = BindableProperty.Create(nameof(ThemeColor), typeof(Microsoft.Maui.Graphics.Color), typeof(HijriDatePicker));
	public static readonly BindableProperty ThemeTextColorProperty = BindableProperty.Create(nameof(ThemeTextColor), typeof(Microsoft.Maui.Graphics.Color), typeof(HijriDatePicker));
	public static readonly BindableProperty LanguageProperty = BindableProperty.Create(nameof(Language), typeof(HijriPickerLanguage), typeof(HijriDatePicker));
	public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Microsoft.Maui.Graphics.Color), typeof(HijriDatePicker));
	public static readonly BindableProperty isStringDateVisibleProperty = BindableProperty.Create(nameof(IsStringDateVisible), typeof(bool), typeof(HijriDatePicker), true);

	/// <summary>
	/// Starts at 100 and can be changed only through the set-only Range.
	/// </summary>
	int range = 100;
	/// <summary>
	/// While this is false, Tap_Tapped returns at once and no calendar opens; it starts true.
	/// </summary>
	bool canClicked = true;

	public string SelectedDate
	{
		get => (string)GetValue(SelectedDateProperty);
		set => SetValue(SelectedDateProperty, value);
	}

	public string DayName
	{
		set => SetValue(DayNameProperty, value);
	}

	public string HijriDate
	{
		set => SetValue(HijriDateProperty, value);
	}

	public string GregorianDate
	{
		set => SetValue(GregorianDateProperty, value);
	}

	public string Placeholder
	{
		get => (string)GetValue(PlaceholderProperty);
		set => SetValue(PlaceholderProperty, value);
	}

	public Dictionary<DateTime, DateTime> Dates
	{
		set => SetValue(DatesProperty, value);
	}

	public Microsoft.Maui.Graphics.Color ThemeColor
	{
		set => SetValue(ThemeColorProperty, value);
	}

	public Microsoft.Maui.Graphics.Color ThemeTextColor
	{
		set => SetValue(ThemeTextColorProperty, value);
	}

	public HijriPickerLanguage Language
	{
		set => SetValue(LanguageProperty, value);
	}

	public Microsoft.Maui.Graphics.Color TextColor
	{
		get => (Microsoft.Maui.Graphics.Color)GetValue(TextColorProperty);
		set => SetValue(TextColorProperty, value);
	}

	public bool IsStringDateVisible
	{
		set => SetValue(isStringDateVisibleProperty, value);
	}

	[TypeConverter(typeof(FontSizeConverter))]
	public double FontSize { set; get; } = 12;

	public int Range
	{
		set => range = value;
	}

	public HijriDatePicker()
    {
		Frame fram = new Frame();
		var entry = new Entry() {            
			IsReadOnly = true,
			HorizontalTextAlignment = TextAlignment.Start,
			FontSize = 12,
		};

		var tap = new TapGestureRecognizer();
		tap.Tapped += Tap_Tapped;
		entry.GestureRecognizers.Add(tap);
		// Each binding uses this control as its source, so the entry follows SelectedDate,
		// TextColor and Placeholder whatever BindingContext it inherits.
		entry.SetBinding(Entry.TextProperty, new Binding(nameof(SelectedDate), source: this));
		entry.SetBinding(Entry.TextColorProperty, new Binding(nameof(TextColor), source: this));
		entry.SetBinding(Entry.PlaceholderProperty, new Binding(nameof(Placeholder), source: this));

        fram.Content = entry;
        Children.Add(fram);
	}

	protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
	{
		base.OnPropertyChanged(propertyName);
	}

	/// <summary>
	/// This is async void because it is an event handler. Exceptions thrown here, including the
	/// FormatException from parsing, are not returned to any awaiting caller.
	/// </summary>
	private async void Tap_Tapped(object s, TappedEventArgs e)
	{
		if (!canClicked)
		{
			return;
		}

		// A null or empty SelectedDate gives a null Date. Any other text goes through
		// DateTime.Parse in the invariant culture (the calendar writes "yyyy-MM-dd"), and text
		// that does not parse throws FormatException.
		var modal = new HijriPickerView(new HijriCalendarOptions
		{
			Date = string.IsNullOrEmpty((string)GetValue(SelectedDateProperty)) == false ? DateTime.Parse((string)GetValue(SelectedDateProperty), System.Globalization.CultureInfo.InvariantCulture) : null,
			Language = (HijriPickerLanguage)GetValue(LanguageProperty),
			ThemeColor = (Microsoft.Maui.Graphics.Color)GetValue(ThemeColorProperty),
			ThemeTextColor = (Microsoft.Maui.Graphics.Color)GetValue(ThemeTextColorProperty),
			Dates = (Dictionary<DateTime, DateTime>)GetValue(DatesProperty)
		});
		// Each tap builds a fresh modal and subscribes to its DoneCommandAction, so the result
		// handler is tied to that one modal.
		modal.DoneCommandAction += OnDate_Action;
		// The modal is pushed on the navigation of Application.Current.MainPage, and OnDate_Action
		// pops from that same stack.
		await Application.Current.MainPage.Navigation.PushModalAsync(modal);
	}
    /// <summary>
    /// The tuple is deconstructed in order into SelectedDate, DayName, HijriDate and GregorianDate.
    /// The first item goes back to DateTime.Parse on the next tap, so it must be text the invariant
    /// culture can read. Setting SelectedDate also updates the entry through its binding.
    /// </summary>
    async void OnDate_Action((string, string, string, string) date)
    {
        (SelectedDate, DayName, HijriDate, GregorianDate) = date;
        // Close the calendar

        await Application.Current.MainPage.Navigation.PopModalAsync();
    }
}
