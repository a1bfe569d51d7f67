using InternalMobileMAUI.Models;
using Newtonsoft.Json;
using Plugin.Firebase.Crashlytics;

namespace InternalMobileMAUI.Constants;

/// <summary>
/// Sends errors and crashes to the crash log that the administrators read.
/// </summary>
public class Crashlytics
{
    public static void SendCrash(string message) => CrossFirebaseCrashlytics.Current.Log(message);

    /// <summary>
    /// Logs the crash with its time and the whole exception.
    /// </summary>
    public void NotifyCrashtoAdmin(Exception ex)
    {
        var crash = new UserCrashes
        {
            CreatedOn = DateTime.Now.ToString("O"),
            FullError = ex.ToString(),
        };
        SendCrash(JsonConvert.SerializeObject(crash));
    }
}
