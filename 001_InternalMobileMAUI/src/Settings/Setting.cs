using InternalMobileMAUI.Enums;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using System;
using System.Collections.Generic;
namespace InternalMobileMAUI.Settings;
/// <summary>
/// App-wide static store for the signed-in user's session and device settings. All members are
/// shared by every caller.
/// </summary>
public class Setting
{
    private static bool isLoaded;

    #region Non Major Variable
    public static bool UseOTP { set { } }
    public static bool IsFingerPrintActive { set { } }
    public static bool IsDeviceArabic { set { } }
    public static bool IsVerified { set { } }
    public static string VerificationTimer { set { } }
    public static string ResetPwdTimer { set { } }
    public static string ResetPwdDate { set { } }
    public static int ResetPwdCount { set { } }
    public static bool IsEnabledWizard { set { } }
    #endregion
    #region Major Variable
    public static bool IsLoggedIn { get; }
    public static bool IsRefreshToken { set { } }
    public static string UserPV { set { } }
    public static int UserId { set { } }
    public static string MobileNo { set { } }
    public static string RefreshToken { set { } }
    public static int TokenExpiration { set { } }
    public static DateTime TokenExpiryTime { set { } }
    public static UserInfo UserInfo { set { } }
    public static Employeetype EmployeeType
    {
        get;
    }

    public static void SetToken(TokenResult token)
    {
    }
    public static List<string> LoginUserInfo { set { } }
    /// <summary>
    /// Clear All Users Data In Setting Class
    /// </summary>
    public static void ClearUserData()
    {
        #region Major Variable
        IsRefreshToken = false;
        UserPV = null;
        UserId = 0;
        RefreshToken = null;
        TokenExpiration = 0;
        // Set to the local current time rather than a default, so the cleared expiry is already
        // due when it is written.
        TokenExpiryTime = DateTime.Now;
        UserInfo = null;
        #endregion
    }
    #endregion

    #region Device Tracking
    public static string PrimaryDeviceId { set { } }
    public static string SecondaryDeviceId { set { } }
    #endregion

    #region TimesAndLocation
    public static string LastCallingTime { set { } }
    public static double CurrentUserLatitude { set { } }
    public static double CurrentUserLongitude { set { } }
    public static bool IsFromMockProvide { set { } }
    #endregion

}
