using InternalMobileMAUI.Helpers;
using InternalMobileMAUI.Models;

namespace InternalMobileMAUI.Services
{
    /// <summary>
    /// Calls the view-model base makes to the server.
    /// </summary>
    public static class ApiServices
    {
        /// <summary>
        /// The signed-in user's punches on the day ("yyyy-MM-dd"), by employee number or department
        /// code, from the day's fingerprint transactions (check-in and check-out); the gateway keeps
        /// today's only, so another day, no check-in or no answer gives none.
        /// </summary>
        public static async Task<List<PunchInOut>> GetTodaysPunchInOutAsync(string code, string date, bool byEmpNo)
        {
            var result = await RestClient<AttendanceAndLeaveFP>.Get(ApiRoutes.AttendanceAndLeave.Get);
            var day = result?.Data?.attendAndLeave;
            if (day == null || day.Allowed || date != DateTime.Today.ToString("yyyy-MM-dd"))
                return new List<PunchInOut>();
            return new List<PunchInOut>
            {
                new()
                {
                    UidEmpno = byEmpNo ? code : null,
                    StrDpCode = byEmpNo ? null : code,
                    AttnDt = DateTime.Today,
                    PunchInTime = Time(day.DailtyStartDate),
                    PunchOutTime = day.DailtyEndDate == "0" ? "" : Time(day.DailtyEndDate),
                }
            };
        }

        /// <summary>
        /// A transaction time (HHmm) as the punches hold it ("hh:mm:ss tt").
        /// </summary>
        private static string Time(string hhmm)
        {
            return DateTime.Today.Add(TimeSpan.ParseExact(hhmm, "hhmm", null)).ToString("hh:mm:ss tt", global::System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
