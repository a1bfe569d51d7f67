using InternalMobileMAUI.Enums;
using InternalMobileMAUI.Helpers;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
namespace InternalMobileMAUI.Settings;
/// <summary>
/// App-wide static store for the signed-in user's session and device settings. All members are
/// shared by every caller. Flags are kept in Preferences under their own names, the token and
/// refresh token in SecureStorage, and UserInfo as JSON under UserDetails.
/// </summary>
public class Setting
{
    private static bool isLoaded;
    private static string token, refreshToken;
    private static UserInfo userInfo;

    #region Files Names
    /// <summary>
    /// The key under which the signed-in user's details are kept.
    /// </summary>
    public const string UserDetails = nameof(UserDetails);
    /// <summary>
    /// The key under which the time of the last sign-in is kept.
    /// </summary>
    public const string LastSignInDateTime = nameof(LastSignInDateTime);
    /// <summary>
    /// The SecureStorage keys of the access token and of this device's details.
    /// </summary>
    public const string UserToken = "token";
    public const string DeviceDetails = nameof(DeviceDetails);
    #endregion

    #region Non Major Variable
    public static bool UseOTP { get => Preferences.Get(nameof(UseOTP), false); set => Preferences.Set(nameof(UseOTP), value); }
    public static bool IsFingerPrintActive { get => Preferences.Get(nameof(IsFingerPrintActive), false); set => Preferences.Set(nameof(IsFingerPrintActive), value); }
    public static bool IsDeviceArabic { get => Preferences.Get(nameof(IsDeviceArabic), false); set => Preferences.Set(nameof(IsDeviceArabic), value); }
    public static bool IsVerified { get => Preferences.Get(nameof(IsVerified), false); set => Preferences.Set(nameof(IsVerified), value); }
    public static string VerificationTimer { get => Preferences.Get(nameof(VerificationTimer), null); set => Preferences.Set(nameof(VerificationTimer), value); }
    public static string ResetPwdTimer { get => Preferences.Get(nameof(ResetPwdTimer), null); set => Preferences.Set(nameof(ResetPwdTimer), value); }
    public static string ResetPwdDate { get => Preferences.Get(nameof(ResetPwdDate), null); set => Preferences.Set(nameof(ResetPwdDate), value); }
    public static int ResetPwdCount { get => Preferences.Get(nameof(ResetPwdCount), 0); set => Preferences.Set(nameof(ResetPwdCount), value); }
    public static bool IsEnabledWizard { get => Preferences.Get(nameof(IsEnabledWizard), true); set => Preferences.Set(nameof(IsEnabledWizard), value); }
    #endregion
    #region Major Variable
    public static bool IsLoggedIn { get => Preferences.Get(nameof(IsLoggedIn), false); set => Preferences.Set(nameof(IsLoggedIn), value); }
    public static bool IsRefreshToken { get => Preferences.Get(nameof(IsRefreshToken), false); set => Preferences.Set(nameof(IsRefreshToken), value); }
    public static string UserPV { get => Preferences.Get(nameof(UserPV), null); set => Preferences.Set(nameof(UserPV), value); }
    public static int UserId { get => Preferences.Get(nameof(UserId), 0); set => Preferences.Set(nameof(UserId), value); }
    public static string MobileNo { get => Preferences.Get(nameof(MobileNo), null); set => Preferences.Set(nameof(MobileNo), value); }
    public static string RefreshToken { get { Load(); return refreshToken; } set { Load(); Store("refresh_token", refreshToken = value); } }
    /// <summary>
    /// The access token put on every request.
    /// </summary>
    public static string Token { get { Load(); return token; } set { Load(); Store("token", token = value); } }
    public static int TokenExpiration { get => Preferences.Get(nameof(TokenExpiration), 0); set => Preferences.Set(nameof(TokenExpiration), value); }
    public static DateTime TokenExpiryTime { get => Preferences.Get(nameof(TokenExpiryTime), default(DateTime)); set => Preferences.Set(nameof(TokenExpiryTime), value); }
    public static UserInfo UserInfo
    {
        get => userInfo ??= JsonConvert.DeserializeObject<UserInfo>(Preferences.Get(UserDetails, null) ?? "null", new ClaimsConverter());
        set
        {
            userInfo = value;
            if (value == null)
                Preferences.Remove(UserDetails);
            else
                Preferences.Set(UserDetails, JsonConvert.SerializeObject(value, new ClaimsConverter()));
        }
    }
    /// <summary>
    /// UserId, under the name CurrentInfo callers read.
    /// </summary>
    public static int UserID => UserId;
    public static Employeetype EmployeeType
    {
        get => Enum.TryParse(UserInfo?.EmployeeType, out Employeetype type) ? type : default;
    }

    /// <summary>
    /// Stores a token answer: the token, the refresh token and when it expires.
    /// </summary>
    public static void SetToken(TokenResult token)
    {
        Token = token.Token;
        RefreshToken = token.RefreshToken;
        TokenExpiration = token.ExpiresIn;
        TokenExpiryTime = DateTime.Now.AddSeconds(token.ExpiresIn);
        IsLoggedIn = true;
        Preferences.Set(LastSignInDateTime, DateTime.UtcNow);
    }
    public static List<string> LoginUserInfo { get => JsonConvert.DeserializeObject<List<string>>(Preferences.Get(nameof(LoginUserInfo), "null")); set => Preferences.Set(nameof(LoginUserInfo), JsonConvert.SerializeObject(value)); }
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
    public static string PrimaryDeviceId { get => Preferences.Get(nameof(PrimaryDeviceId), null); set => Preferences.Set(nameof(PrimaryDeviceId), value); }
    public static string SecondaryDeviceId { get => Preferences.Get(nameof(SecondaryDeviceId), null); set => Preferences.Set(nameof(SecondaryDeviceId), value); }
    #endregion

    #region Page And Punch
    /// <summary>
    /// The title of the page shown, and whether it has a navigation bar.
    /// </summary>
    public static string Title { get; set; }
    public static bool HasNavigationBar { get; set; }
    /// <summary>
    /// The time of the open punch-in ("hh:mm:ss tt"), null when punched out.
    /// </summary>
    public static string PunchInOutTime { get => Preferences.Get(nameof(PunchInOutTime), null); set => Preferences.Set(nameof(PunchInOutTime), value); }
    public static bool IsFaceReqForPunch { get => Preferences.Get(nameof(IsFaceReqForPunch), false); set => Preferences.Set(nameof(IsFaceReqForPunch), value); }
    /// <summary>
    /// The signed-in user, under the name the punch reads.
    /// </summary>
    public static UserInfo User => UserInfo;
    public static DateTime GetServerTime() => DateTime.Now;
    /// <summary>
    /// The time of day of a date text as "hh:mm:ss tt"; text that is no date is returned as it is.
    /// </summary>
    public static string RemovehrsFromdate(string date)
        => DateTime.TryParse(date, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out var d) ? d.ToString("hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture) : date;
    #endregion

    #region TimesAndLocation
    public static string LastCallingTime { get => Preferences.Get(nameof(LastCallingTime), null); set => Preferences.Set(nameof(LastCallingTime), value); }
    public static double CurrentUserLatitude { get => Preferences.Get(nameof(CurrentUserLatitude), 0d); set => Preferences.Set(nameof(CurrentUserLatitude), value); }
    public static double CurrentUserLongitude { get => Preferences.Get(nameof(CurrentUserLongitude), 0d); set => Preferences.Set(nameof(CurrentUserLongitude), value); }
    public static bool IsFromMockProvide { get => Preferences.Get(nameof(IsFromMockProvide), false); set => Preferences.Set(nameof(IsFromMockProvide), value); }
    #endregion

    #region Secure Storage
    /// <summary>
    /// Reads the secrets from SecureStorage once.
    /// </summary>
    private static void Load()
    {
        if (isLoaded)
            return;
        token = SecureStorage.Default.GetAsync("token").GetAwaiter().GetResult();
        refreshToken = SecureStorage.Default.GetAsync("refresh_token").GetAwaiter().GetResult();
        isLoaded = true;
    }

    private static void Store(string key, string value)
    {
        if (string.IsNullOrEmpty(value))
            SecureStorage.Default.Remove(key);
        else
            SecureStorage.Default.SetAsync(key, value);
    }
    #endregion
}
