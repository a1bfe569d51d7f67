using InternalMobileMAUI.Enums;
using InternalMobileMAUI.Views;
using Mopups.Services;

namespace InternalMobileMAUI;

/// <summary>
/// App-wide work that belongs to no one page.
/// </summary>
public static partial class Configuration
{
    private static (Application App, Task<bool> Check) versionCheck;

    /// <summary>
    /// The navigation parameters of a pushed notification that Home opens once it is shown.
    /// </summary>
    public static object notificationNavigationParameters;

    /// <summary>
    /// Writes the entry to the crash log that the administrators read.
    /// </summary>
    public static void InsertLog(Models.Log log) => Constants.Crashlytics.SendCrash(Newtonsoft.Json.JsonConvert.SerializeObject(log));

    /// <summary>
    /// Asks the gateway (MauiProgram.vCntrl) about this version, once a launch: a blocked version
    /// shows BlockedAppVersionPage, a newer one in the store NewAppVersionPage. False when blocked.
    /// </summary>
    public static Task<bool> CheckForUpdate()
    {
        if (versionCheck.App != Application.Current)
            versionCheck = (Application.Current, CheckVersion());
        return versionCheck.Check;
    }

    private static async Task<bool> CheckVersion()
    {
        var status = await MauiProgram.vCntrl.GetVersionStatus(AppInfo.VersionString, OperatingSystem.IsAndroid() ? Device_OS.Android : Device_OS.iOS);
        switch (status?.Data?.FirstOrDefault())
        {
            case "Blocked":
                await MopupService.Instance.PushAsync(new BlockedAppVersionPage());
                return false;
            case "NewVersion":
                await MopupService.Instance.PushAsync(new NewAppVersionPage());
                break;
        }
        return true;
    }
}
