namespace InternalMobileMAUI.Constants;

/// <summary>
/// Names of the navigation parameters.
/// </summary>
public static class NavigationKeys
{
    public const string ServiceRequestCode = "ServiceRequestCode";
}

/// <summary>
/// The status icons (the check mark and cross characters).
/// </summary>
public static class Icons
{
    public const string Confirm = "\u2714";
    public const string NRejected = "\u2716";
}

/// <summary>
/// The status colours.
/// </summary>
public static class ColorKeys
{
    public const string Green = "#2E7D32";
    public const string Red = "#C62828";
}

/// <summary>
/// The messages sent to a ticket's requester, by the step (LogId) of the ticket.
/// </summary>
public static class AlpsStatusReplies
{
    public static readonly Dictionary<int, string> AttchCannedMessageListHelp = new()
    {
        [0] = "Your ticket was received by the support team.",
        [1] = "Your ticket is being handled.",
        [2] = "Your ticket was updated by the support team.",
    };
}
