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
        /// The user's punches on the day ("yyyy-MM-dd") from the fingerprint transactions, by employee
        /// number or department code; none when the server does not answer.
        /// </summary>
        public static async Task<List<PunchInOut>> GetTodaysPunchInOutAsync(string code, string date, bool byEmpNo)
        {
            var result = await RestClient<List<PunchInOut>>.Get(ApiRoutes.AttendanceAndLeave.Get);
            return result?.Data?.Where(p => p.AttnDt.ToString("yyyy-MM-dd") == date && (byEmpNo ? p.UidEmpno : p.StrDpCode) == code).ToList() ?? new List<PunchInOut>();
        }
    }
}
