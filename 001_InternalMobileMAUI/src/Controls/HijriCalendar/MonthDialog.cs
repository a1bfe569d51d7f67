/*
 * A popup that lays out one button for each month that calendar.MonthsByLang returns, in a
 * three-column grid. It asks for "en" when ConstCampo.AppLanguage.LangID is 2 and "ar" otherwise.
 * Each button shows the month's key, and a tap shows an alert on the main page with the key in the
 * title and the month's value as the message.
 */
using System.Collections.Frozen;
using System.Globalization;
using Mopups.Pages;

namespace InternalMobileMAUI.Controls.HijriCalendar;

public class MonthDialog : PopupPage
{
    public MonthDialog(CalendarInstance calendar)
    { 

        Content = new ScrollView
        {
            VerticalOptions = LayoutOptions.Center,
            HorizontalOptions = LayoutOptions.Center,
            Content = new Grid
            {
                Margin = new Thickness(15, 15, 15, 15),
                ColumnDefinitions = { new ColumnDefinition(), new ColumnDefinition(), new ColumnDefinition() },
                RowDefinitions = { new RowDefinition(), new RowDefinition(), new RowDefinition(), new RowDefinition() },
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
            }
        };

        var grid_m = (Grid)((ScrollView)Content).Content;

        foreach (var month in calendar.MonthsByLang(ConstCampo.AppLanguage.LangID == 2 ? "en" : "ar"))
        {
            var btn = new Button
            {
                Text = month.Key.ToString()
            };

            // The lambda captures the foreach variable, which C# makes fresh on each pass, so each
            // button reports its own month.
            btn.Command = new Command(async () =>
            {
                await Application.Current.MainPage.DisplayAlert($"Button 1. Month: {month.Key.ToString()}", month.Value, "Ok");
            });

            // Keys start at 1. Three months a row, so month 3 lands at (2, 0) and month 4 at (0, 1).
            grid_m.Add(btn, (month.Key - 1) % 3, (month.Key - 1) / 3);
        }
    }
}
