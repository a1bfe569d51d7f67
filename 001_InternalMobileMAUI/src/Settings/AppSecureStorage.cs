using System.Globalization;

namespace InternalMobileMAUI;

/// <summary>
/// Reads dates kept in SecureStorage.
/// </summary>
public static class AppSecureStorage
{
    /// <summary>
    /// The date stored under the key, with its text; a missing or unreadable value gives a null date.
    /// </summary>
    public static (DateTime?, string) GetAndParse(string key)
    {
        var text = SecureStorage.Default.GetAsync(key).GetAwaiter().GetResult();
        return (DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out var date) ? date : null, text);
    }
}

/// <summary>
/// Keys of what the signed-in user has agreed to.
/// </summary>
public static class UserManager
{
    public const string PrivacyPolicyAcceptedDateTimeKey = "PrivacyPolicyAcceptedDateTime";
}
