/*
 * Checks converters, the required-field behavior, the Hijri calendar and picker controls, and the
 * toggle, check-box and expandable-text controls by building them directly and reading their
 * properties. Only the month-dialog test starts the app host, because the year dialog opens
 * through the dispatcher, which host.Dispatcher.Pump runs.
 */
using System.Globalization;
using InternalMobileMAUI.Behaviors;
using InternalMobileMAUI.Controls;
using InternalMobileMAUI.Controls.HijriCalendar;
using InternalMobileMAUI.Converters;
using InternalMobileMAUI.CustomControls;

namespace InternalMobileMAUI.Tests;

/// <summary>
/// The rules the jobs' screens rest on: converters, validation behaviors, the Hijri calendar and
/// the controls that used to throw.
/// </summary>
public class ControlRulesTests
{
    #region Converters

    [Fact]
    public async Task Base64ImageDropsTheDataPrefixTheViewModelsWrite()
    {
        var converter = new Base64ToImageConverter();
        var code = Convert.ToBase64String(new byte[] { 1, 2, 3 });

        // The view models wrap the image as data:image;base64,<code>; so the converter must strip
        // both the prefix and the trailing semicolon before decoding the three bytes.
        var image = (StreamImageSource)converter.Convert($"data:image;base64,{code};", typeof(ImageSource), null, CultureInfo.InvariantCulture);
        using var stream = await image.Stream(CancellationToken.None);
        var bytes = new MemoryStream();
        await stream.CopyToAsync(bytes);

        Assert.Equal(new byte[] { 1, 2, 3 }, bytes.ToArray());
        // Text that is not valid Base64 gives null instead of an exception.
        Assert.Null(converter.Convert("not base64!", typeof(ImageSource), null, CultureInfo.InvariantCulture));
    }

    [Fact]
    public void TextAndEventConvertersGiveWhatTheCommandsTake()
    {
        // Whitespace-only text converts to false and any other text to true.
        Assert.False((bool)new TextToBoolConverter().Convert("  ", typeof(bool), null, CultureInfo.InvariantCulture));
        Assert.True((bool)new TextToBoolConverter().Convert("x", typeof(bool), null, CultureInfo.InvariantCulture));
        // TextChangedConverter passes on only the new text, and BoolToColorConverter maps false to
        // red.
        Assert.Equal("new", new TextChangedConverter().Convert(new TextChangedEventArgs("old", "new"), typeof(object), null, CultureInfo.InvariantCulture));
        Assert.Equal(Colors.Red, new BoolToColorConverter().Convert(false, typeof(Color), null, CultureInfo.InvariantCulture));
    }

    [Fact]
    public void HijriDatesConvertBothWays()
    {
        var converter = new DateToHijriConverter();

        // 11 March 2024 is Hijri 1445/09/01. A yyyy-MM-dd string gives the same result as the
        // DateTime, and ConvertBack turns the Hijri text back into that date.
        Assert.Equal("1445/09/01", converter.Convert(new DateTime(2024, 3, 11), typeof(string), null, CultureInfo.InvariantCulture));
        Assert.Equal("1445/09/01", converter.Convert("2024-03-11", typeof(string), null, CultureInfo.InvariantCulture));
        Assert.Equal(new DateTime(2024, 3, 11), converter.ConvertBack("1445/09/01", typeof(DateTime), null, CultureInfo.InvariantCulture));
    }

    #endregion

    #region Validation

    [Fact]
    public void ARequiredEntryIsValidOnlyWithTextAndTakesItsDefault()
    {
        var behavior = new RequiredValidatorBehavior();
        var entry = new Entry();
        entry.Behaviors.Add(behavior);

        // Setting the binding context copies FormItemGroup.DefaultValue into the empty entry,
        // which makes it valid.
        entry.BindingContext = new FormItemGroup { DefaultValue = "Riyadh" };
        Assert.Equal("Riyadh", entry.Text);
        Assert.True(behavior.IsValid);

        // Spaces alone do not count as text, so the entry turns invalid.
        entry.Text = "   ";
        Assert.False(behavior.IsValid);
    }

    #endregion

    #region Hijri Calendar

    [Fact]
    public void TheCalendarPageStartsOnTheSundayOfTheMonthsFirstWeek()
    {
        // Month 9 of 1445 starts on Monday 11 March 2024. The six-week page of 42 days therefore
        // starts on the Sunday before, 10 March, and its second cell is day 1 of month 9.
        var calendar = new CalendarInstance(new HijriCalendarOptions());
        calendar.SetDate(new DateTime(2024, 3, 11));

        var days = calendar.GetMonthDates(calendar.Month);

        Assert.Equal(42, days.Count);
        Assert.Equal(new DateTime(2024, 3, 10), days[0].ToEnglishDay);
        Assert.Equal((1, 9), (days[1].ToDay, days[1].Month));
        // DayName gives the Arabic weekday name of the set date.
        Assert.Equal("الاثنين", calendar.DayName);
    }

    [Fact]
    public void PickingADayGivesItsGregorianAndHijriDates()
    {
        // The picker starts on 20 March but its grid holds the whole month, so the 11 March button
        // is found by its DateTime command parameter.
        var picker = new HijriPickerView(new HijriCalendarOptions { Date = new DateTime(2024, 3, 20) });
        (string, string, string, string) picked = default;
        picker.DoneCommandAction += date => picked = date;

        var day = picker.FindByName<Grid>("WeekDaysGrid").Children.OfType<Grid>().Single()
            .Children.OfType<Grid>().Select(cell => (Button)cell.Children[0])
            .First(button => button.CommandParameter is DateTime date && date == new DateTime(2024, 3, 11));
        // Executing the day's command raises DoneCommandAction with four strings: the ISO date,
        // the weekday name, the Hijri date and the day/month/year form.
        day.Command.Execute(day.CommandParameter);

        Assert.Equal(("2024-03-11", "الاثنين", "1445/09/01", "11/03/2024"), picked);
    }

    [Fact]
    public void ThePickersFieldShowsTheSelectedDate()
    {
        var picker = new HijriDatePicker { SelectedDate = "2024-03-11", Placeholder = "Start date" };
        // The picker's first child is a Frame wrapping the Entry that shows SelectedDate and the
        // placeholder.
        var entry = (Entry)((Frame)picker.Children[0]).Content;

        Assert.Equal(("2024-03-11", "Start date"), (entry.Text, entry.Placeholder));
    }

    [Fact]
    public void TheMonthsTakeACellEachAndATapOnTheHeaderOpensOneDialog()
    {
        var calendar = new CalendarInstance(new HijriCalendarOptions());
        calendar.SetDate(new DateTime(2024, 3, 11));
        var months = (Grid)((ScrollView)new MonthDialog(calendar).Content).Content;
        // Collects each month's grid column and row; twelve distinct pairs means no two months
        // share a cell, and each index must lie inside the grid's definitions.
        var cells = months.Children.Select(month => (Column: months.GetColumn(month), Row: months.GetRow(month))).ToList();

        Assert.Equal(12, cells.Distinct().Count());
        Assert.All(cells, cell => Assert.True(cell.Column < months.ColumnDefinitions.Count && cell.Row < months.RowDefinitions.Count));

        var host = AppHost.Start();
        // Executing the header's Tap command queues the year dialog on the dispatcher; one pump
        // lets it open, after which the popup stack holds exactly one YearDialog.
        new HijriPickerView(new HijriCalendarOptions { Date = new DateTime(2024, 3, 20) }).FindByName<TapGestureRecognizer>("Tap").Command.Execute(null);
        host.Dispatcher.Pump();
        Assert.IsType<YearDialog>(Assert.Single(Mopups.Services.MopupService.Instance.PopupStack));
    }

    #endregion

    #region Controls

    [Fact]
    public void ToggleAndCheckBoxControlsBuildAndACheckBoxTogglesOnClick()
    {
        new ToggleButton();
        var box = new XCheckBox { CheckedBackgroundColor = Colors.Green, UnCheckedBackgroundColor = Colors.White };
        var button = (Button)box.Content;

        // SendClicked checks the box and applies the checked colour; setting Checked to false
        // directly restores the unchecked colour.
        button.SendClicked();

        Assert.Equal(Colors.Green, button.BackgroundColor);
        box.Checked = false;
        Assert.Equal(Colors.White, button.BackgroundColor);
    }

    [Fact]
    public void ALongMessageShowsItsFirstHundredCharactersUntilExpanded()
    {
        // 250 characters exceed the 100-character limit, so the label shows the first 100 plus an
        // ellipsis until the toggle button shows all 250.
        var view = new ExpandableTextView { Text = new string('a', 250) };
        var content = view.FindByName<Label>("ContentLabel");

        Assert.Equal(new string('a', 100) + "...", content.Text);
        view.FindByName<Button>("ToggleButton").SendClicked();
        Assert.Equal(250, content.Text.Length);
    }

    #endregion
}
