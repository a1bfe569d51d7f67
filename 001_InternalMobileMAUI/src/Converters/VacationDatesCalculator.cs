using System.Globalization;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;

namespace InternalMobileMAUI.Converters
{
    /// <summary>
    /// The date ranges a vacation form offers on its date picker.
    /// </summary>
    public static class VacationDatesCalculator
    {
        /// <summary>
        /// The range from the first to the last day (times dropped), as the picker's Dates take it.
        /// </summary>
        public static Dictionary<DateTime, DateTime> GenerateFinalDictionary(DateTime from, DateTime to)
        {
            return new Dictionary<DateTime, DateTime> { [from.Date] = to.Date };
        }
    }

    /// <summary>
    /// Vacation dates as text and back.
    /// </summary>
    public static class DatesConverter
    {
        /// <summary>
        /// The ranges as "yyyy-MM-dd - yyyy-MM-dd", one day alone as "yyyy-MM-dd", joined by ", ".
        /// </summary>
        public static string ShowListOfDatesToUser(Dictionary<DateTime, DateTime> dates)
        {
            return string.Join(", ", (dates ?? new()).Select(range => range.Key == range.Value ? Day(range.Key) : $"{Day(range.Key)} - {Day(range.Value)}"));
        }

        /// <summary>
        /// The day of the date at that hour and minute ("08", "30"); an empty part counts as 0.
        /// </summary>
        public static DateTime JoinDateAndTime(DateTime date, string hour, string minutes)
        {
            return date.Date.AddHours(hour.ToInt()).AddMinutes(minutes.ToInt());
        }

        /// <summary>
        /// The dates of a text that lists them separated by commas, blanks dropped.
        /// </summary>
        public static List<string> StringDateToArrayList(string dates)
        {
            return (dates ?? string.Empty).Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries).ToList();
        }

        /// <summary>
        /// The dates joined by commas, as the search sends them.
        /// </summary>
        public static string GetListOfDatesAsString(List<string> dates)
        {
            return string.Join(",", dates);
        }

        private static string Day(DateTime date) => date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// The kinds of absence a vacation takes.
    /// </summary>
    public static class VacationConverter
    {
        /// <summary>
        /// Whole days, or hours of a day (the vacation's specific from and to times).
        /// </summary>
        public static IEnumerable<IdValueModel> GetAbsencesTypes()
        {
            return new[] { new IdValueModel("1", "Days"), new IdValueModel("2", "Hours") };
        }
    }

    /// <summary>
    /// The vacation form being filled: the dates picked on it.
    /// </summary>
    public static class FormModel
    {
        public static VacationModel FormModelVacation { get; set; } = new VacationModel();
    }
}
