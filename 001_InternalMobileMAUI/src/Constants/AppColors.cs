namespace InternalMobileMAUI;

/// <summary>
/// The colours of the request statuses.
/// </summary>
public static class AppColors
{
    /// <summary>
    /// A rejected request.
    /// </summary>
    public const string RejectedColor = "#C76A54";
}
