namespace InternalMobileMAUI;

/// <summary>
/// The date formats the requests are sent with.
/// </summary>
public static class AppFormat
{
    /// <summary>
    /// Date and time to the second, as "2026-12-13 09:30:00".
    /// </summary>
    public const string LongDateTime = "yyyy-MM-dd HH:mm:ss";
}
