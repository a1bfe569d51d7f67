/*
 * A popup page that shows one month of days from a CalendarInstance as buttons and reports the day
 * picked. The constructor seeds DatePickerStatic with the options' date and a calendar, makes
 * OnDayPicked the OK command, and then RenderView colors the header and builds the week labels and
 * the day grid. Each day button reuses the OK command with its Gregorian date as the parameter, so
 * a tap raises DoneCommandAction with four formatted strings. The header tap and the month button
 * push YearDialog and MonthDialog, both built on the calendar that DatePickerStatic holds.
 */
using System.Globalization;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Platform;
using Mopups.Pages;
using Mopups.Services;


namespace InternalMobileMAUI.Controls.HijriCalendar;

public partial class HijriPickerView : PopupPage
{

    /// <summary>
    /// Read by OnDayPicked, which builds a CalendarInstance from it on each pick, and by the day
    /// grid for button colors.
    /// </summary>
    HijriCalendarOptions options;

    /// <summary>
    /// Raised with the day picked: (selected date "yyyy-MM-dd", day name, Hijri date "yyyy/MM/dd",
    /// Gregorian date "dd/MM/yyyy").
    /// </summary>
    public event Action<(string, string, string, string)> DoneCommandAction;

    /// <summary>
    /// The layout is built from the options once, at construction, on the month of options.Date
    /// (today when none).
    /// </summary>
    public HijriPickerView(HijriCalendarOptions options)
    {
        this.options = options;
        InitializeComponent();
        // A null options.Date leaves CurrentValue null, which the day grid takes as "mark today as
        // selected".
        DatePickerStatic.CurrentValue = options.Date;
        DatePickerStatic.CalendarInstanceDateTime = new CalendarInstance(options);
        DatePickerStatic.CalendarInstanceDateTime.SetDate(options.Date ?? DateTime.Today);
        // Set before the build, which copies it to every day button.
        OkBtn.Command = new Command<object>(OnDayPicked);

        RenderView(options);

    }

    /// <summary>
    /// A day button gives its Gregorian date; OK gives the date picked before, else today.
    /// </summary>
    private void OnDayPicked(object day)
    {
        DateTime date = day as DateTime? ?? DatePickerStatic.CurrentValue ?? DateTime.Today;
        DatePickerStatic.CurrentValue = date;
        // A separate instance set to the picked date is used only to read its DayName, so the
        // month being shown does not move.
        var picked = new CalendarInstance(options);
        picked.SetDate(date);
        // Invariant culture keeps both Gregorian strings in the Gregorian calendar with fixed
        // separators. Under a culture whose default calendar is Hijri, such as ar-SA, a plain
        // ToString would give Hijri fields.
        DoneCommandAction?.Invoke((date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), picked.DayName, date.ToHijri(), date.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture)));
    }

    /// <summary>
    /// PushAsync is not awaited, so the tap returns at once. Both dialogs receive the calendar the
    /// view itself reads.
    /// </summary>
    private void YearBtnTapped() => MopupService.Instance.PushAsync(new YearDialog(DatePickerStatic.CalendarInstanceDateTime));

    private void MonthBtnTapped() => MopupService.Instance.PushAsync(new MonthDialog(DatePickerStatic.CalendarInstanceDateTime));

    /// <summary>
    /// Write-only. It covers the page content and the header pieces, while day buttons keep the
    /// colors they took from the options at build time.
    /// </summary>
    public Color ThemeColor
    {
        set
        {
            Content.SetValue(VisualElement.BackgroundProperty, value);
            Header.SetValue(VisualElement.BackgroundProperty, value);
            MonthLabel.SetValue(VisualElement.BackgroundProperty, value);
            MonthBtn.SetValue(VisualElement.BackgroundProperty, value);
            YearBtn.SetValue(VisualElement.BackgroundProperty, value);
        }
    }

    public Color ThemeTextColor
    {
        set
        {
            WeekDaysGrid.SetValue(VisualElement.BackgroundProperty, value);
            MonthLabel.SetValue(Label.TextColorProperty, value);
            YearLabel.SetValue(Label.TextColorProperty, value);
            MonthBtn.SetValue(Label.TextColorProperty, value);
            YearBtn.SetValue(Label.TextColorProperty, value);
            // Only a FontImageSource carries a color to tint; any other image source is left as it
            // is.
            if (Image.Source is FontImageSource glyph)
                glyph.Color = value;
        }
    }

    /// <summary>
    /// The month label shows CurrentMonth, which only the calendar setter fills, so set calendar
    /// first or the label is empty. The year is the Hijri year of the assigned date.
    /// </summary>
    public DateTime currentDate
    {
        set
        {
            MonthLabel.Text = CurrentMonth;
            // UmAlQuraCalendar.GetYear throws for a date outside the range that calendar supports.
            YearLabel.Text = new UmAlQuraCalendar().GetYear(value).ToString();
        }
    }

    public Command SelectedCommand
    {
        // Day buttons copy OK's command when they are built, so a command set here later reaches
        // OK but not the buttons already made.
        set => OkBtn.Command = value;
    }

    public CalendarInstance calendar
    {
        // GetMonthName accepts only 1 to 13 and throws for anything else. For example, Month = 3 gives
        // the current culture's third month name.
        set => CurrentMonth = DateTimeFormatInfo.CurrentInfo.GetMonthName(value.Month);
    }

    string CurrentMonth = string.Empty;

    private void RenderView(HijriCalendarOptions options)
    {
        try
        {
            Content.SetValue(VisualElement.BackgroundProperty, options.ThemeColor);
            Header.SetValue(VisualElement.BackgroundProperty, options.ThemeColor);
            MonthLabel.SetValue(VisualElement.BackgroundProperty, options.ThemeColor);
            MonthBtn.SetValue(VisualElement.BackgroundProperty, options.ThemeColor);
            YearBtn.SetValue(VisualElement.BackgroundProperty, options.ThemeColor);

            // Order matters: InitDaysHeaderAndBody clears WeekDaysGrid again and refills it, so
            // what InitHeader leaves in place is the layout it puts in auithorityStackLayout.
            InitHeader();
            InitDaysHeaderAndBody();

        }
        catch (Exception e) { }
    }


    private void InitHeader()
    {

        // Create a parent layout
        var stackLayout = new StackLayout();

        // Cleared first so that a rebuild starts from an empty grid instead of stacking cells.
        WeekDaysGrid.Children.Clear();
        WeekDaysGrid.RowDefinitions.Clear();
        WeekDaysGrid.ColumnDefinitions.Clear();

        YearLabel.IsVisible = MonthLabel.IsVisible = DatePickerStatic.AllowMonthYearSelection;


        var dates = DatePickerStatic.CalendarInstanceDateTime.GetMonthDates(DatePickerStatic.CalendarInstanceDateTime.Month);

        // Each label shares a cell with its button, and the button is added afterwards, so it is
        // drawn on top.
        WeekDaysGrid.Add(MonthLabel, 1, 0);
        WeekDaysGrid.Add(MonthBtn, 1, 0);
        WeekDaysGrid.Add(YearLabel, 3, 0);
        WeekDaysGrid.Add(YearBtn, 3, 0);
   

        var MonthLabelValue = new Label
        {
            Text = "2024-9 رمضان",
            FontFamily = "",
            FontSize = 15,
            TextColor = Color.FromRgb(255, 255, 255),

        };

        var topStack = new StackLayout()
        {
            Padding = new Thickness(7, 0, 7, 0),
        };

        topStack.Children.Add(MonthLabelValue);

        var MonthWeekDaysGrid = new AbsoluteLayout
        {
            Padding = new Thickness(7, 0, 7, 0),
        };

        // One label for each entry in `DatePickerStatic.Weeks`.
        foreach (int week in DatePickerStatic.Weeks)
        {
            var label = new Label
            {
                Text = week.ToString(),
                TextColor = Colors.White,
            };

            MonthWeekDaysGrid.Children.Add(label);
        }

        var dayIndex = 0;
        // Nine passes of row (0 to 16 in steps of two) times seven columns give dayIndex values 0
        // to 62. Only the indexes that dayLabel holds get a label.
        for (int row = 0; row <= 16; row = row + 2)
        {
            for (int col = 0; col < 7; col++)
            {
                if (DatePickerStatic.dayLabel.ContainsKey(dayIndex))
                {
                    var dateDayLabel = DatePickerStatic.dayLabel[dayIndex];

                    var label = new Label
                    {
                        Text = dateDayLabel.Value.ToString(),
                        TextColor = Colors.White,
                    };

                    MonthWeekDaysGrid.Children.Add(label);
                }
                ++dayIndex;
            }
        }

        topStack.Children.Add(MonthWeekDaysGrid);
        stackLayout.Children.Add(topStack);

        // Cleared before the add so that a rebuild replaces the earlier header rather than adding
        // a second one.
        auithorityStackLayout.Children.Clear();



        auithorityStackLayout.Children.Add(stackLayout);
        
    }


    /// <summary>
    /// Builds a seven-column, six-row grid of 35-point cells with one button per date from
    /// GetMonthDates. It then lays out WeekDaysGrid as a week-number column with that grid beside
    /// it.
    /// </summary>
    private void InitDaysHeaderAndBody()
    {
        WeekDaysGrid.Children.Clear();
        WeekDaysGrid.RowDefinitions.Clear();
        WeekDaysGrid.ColumnDefinitions.Clear();

        YearLabel.IsVisible = MonthLabel.IsVisible = DatePickerStatic.AllowMonthYearSelection;


        var dates = DatePickerStatic.CalendarInstanceDateTime.GetMonthDates(DatePickerStatic.CalendarInstanceDateTime.Month);

        var DaysCollection = new Grid
        {
            ColumnDefinitions = new ColumnDefinitionCollection
            {
                new ColumnDefinition { Width=35},
                new ColumnDefinition { Width=35},
                new ColumnDefinition { Width=35},
                new ColumnDefinition { Width=35},
                new ColumnDefinition { Width=35},
                new ColumnDefinition { Width=35},
                new ColumnDefinition { Width=35},
            },
            RowDefinitions = new RowDefinitionCollection
            {
                new RowDefinition { Height=35},
                new RowDefinition { Height=35},
                new RowDefinition { Height=35},
                new RowDefinition { Height= 35},
                new RowDefinition { Height=35},
                new RowDefinition { Height=35},
            }
        };

        foreach (var item in dates)
        {

            Button btn = new Button
            {
                Text = item.ToDay.ToString(),
            };

            btn.SetValue(VisualElement.BackgroundColorProperty, options.ThemeColor);
            btn.SetValue(Button.TextColorProperty, options.ThemeTextColor);

            // A day counts as selected when it is the stored CurrentValue's day, or today when
            // nothing is stored yet. && binds tighter than ||, so the null test applies only to
            // the today case.
            if (item.ToEnglishDay.Date == DateTime.Now.Date && DatePickerStatic.CurrentValue is null
            || item.ToEnglishDay.Date == DatePickerStatic.CurrentValue?.Date    )
            {
                btn.BackgroundColor = Colors.White;
                btn.TextColor = Colors.Black;
            }



            // Dates outside the month being shown are disabled and drawn at 0.2 opacity, so only
            // that month's days can be tapped.
            var isMontActive = DatePickerStatic.CalendarInstanceDateTime.Month == item.Month;

            btn.IsEnabled = isMontActive;

            btn.Opacity = isMontActive ? 1 : 0.2;

            // Runs after the selection check and sets BackgroundColor on every button. Today gets
            // a white fill with a theme-colored border, and any other day gets the theme fill with
            // a white border.
            if (DateTime.Now.Date == item.ToEnglishDay.Date)
            {
                btn.BackgroundColor = Colors.White;
                btn.BorderColor = options.ThemeColor;
            

            }else
            {
                btn.BackgroundColor = options.ThemeColor;
                btn.BorderColor = Colors.White;

            }


            // The DateTime parameter is what OnDayPicked's "as DateTime?" picks up as the chosen
            // day.
            btn.Command = OkBtn.Command;
            btn.CommandParameter = item.ToEnglishDay;

            var cell = new Grid { ColumnDefinitions = { new ColumnDefinition() } };

            cell.Add(btn);

            // The position comes from dayLabel keyed by DayNumber, so each DayNumber in dates
            // needs an entry there. The seven columns and six rows defined above cover X from 0 to
            // 6 and Y from 0 to 5.
            DaysCollection.Add(cell,
                column: DatePickerStatic.dayLabel[item.DayNumber].X,
                row: DatePickerStatic.dayLabel[item.DayNumber].Y);

        }
        DaysCollection.HorizontalOptions = LayoutOptions.Center;

        WeekDaysGrid.Children.Clear();
        WeekDaysGrid.RowDefinitions.Clear();
        WeekDaysGrid.ColumnDefinitions.Clear();

        int rowIndex = 0;

        // One 35-wide column for each `WeekDays` entry, and one 35-high row with a centred label
        // for each `Weeks` entry.
        foreach (int columnDef in DatePickerStatic.WeekDays)
        {
            int columnWidth = 35;

            WeekDaysGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = columnWidth });
        }

        foreach (int rowDef in DatePickerStatic.Weeks)
        {
            int rowHeight = 35;

            var label = new Label
            {
                Text = rowDef.ToString(),
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                TextColor = options.ThemeTextColor
            };

            WeekDaysGrid.RowDefinitions.Add(new RowDefinition { Height = rowHeight });
            WeekDaysGrid.Add(label, 0, rowIndex);

            rowIndex++;
        }

        // Column 0 holds the week numbers, so the day grid goes in column 1 of the first row.
        WeekDaysGrid.Add(DaysCollection, 1, 0);

        // A tap on the header opens the years and the month button the months; each build replaces
        // the commands, so one tap runs one handler.
        Tap.Command = new Command(YearBtnTapped);
        MonthBtn.Command = new Command(MonthBtnTapped);

    }
}
