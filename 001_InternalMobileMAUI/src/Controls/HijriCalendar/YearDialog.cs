/*
 * A popup that lists one button for each year from currentYear - 50 to currentYear + 50, 101 in
 * all, in a single 120-wide column. A tap shows an alert with the chosen year and currentYear.
 */
using System.Globalization;
using Mopups.Pages;

namespace InternalMobileMAUI.Controls.HijriCalendar;

public class YearDialog : PopupPage
{
    public YearDialog(CalendarInstance calendar)
    {
        int currentYear = 1446;

        Content = new ScrollView
        {
            VerticalOptions = LayoutOptions.Center,
            HorizontalOptions = LayoutOptions.Center,
            Content = new Grid
            {
                Margin = new Thickness(15, 15, 15, 15),
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,



                ColumnDefinitions = {
                    new ColumnDefinition {Width= 120},
                },
                RowDefinitions = {
                    new RowDefinition {Height= 35},
                },
            }
        };

        var grid_y = (Grid)((ScrollView)Content).Content;

        int counter = 0;
        for (var year = currentYear - 50; year <= currentYear + 50; year++)
        {
            // Copied on each pass because the for variable is shared by all the closures. Without
            // the copy, every button would report 1497, the value year holds after the loop.
            var selectedYear = year;
            var btn = new Button
            {
                Text = year.ToString()
            };

            // Each pass adds two 50-high rows and advances counter by two, so the buttons sit on
            // even rows 0, 2, ..., 200 with an empty row between them. Row 0 is the grid's initial
            // 35-high row.
            grid_y.RowDefinitions.Add(new RowDefinition { Height = 50 });

            btn.Command = new Command(async () =>
            {
                await Application.Current.MainPage.DisplayAlert($"Button 2. Year: {selectedYear}", $"Year: {currentYear}", "Cancel");
            });

            grid_y.Add(btn, 0, counter);

            counter++;
            grid_y.RowDefinitions.Add(new RowDefinition { Height = 50 });

            counter++;
        }
    }
}
