using InternalMobileMAUI.Constants;

namespace InternalMobileMAUI;

/// <summary>
/// Keys and page names the view models share.
/// </summary>
public static class ApiKeys
{
    /// <summary>
    /// SecureStorage key of the saved sign-in details.
    /// </summary>
    public const string LoginInfoKey = "LoginInfo";
    public const string RemarksPage = Screens.AttendanceDeparturePage;
    public const string AttDepaturePage = Screens.AttendanceDeparturePage;
    public const string GeoLocMessage = "Your location will be saved with this punch. Do you want to continue?";
}
