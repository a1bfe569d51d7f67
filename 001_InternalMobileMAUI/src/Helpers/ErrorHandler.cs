using InternalMobileMAUI.Constants;

namespace InternalMobileMAUI;

/// <summary>
/// Records the errors that pages catch.
/// </summary>
public static class ErrorHandler
{
    /// <summary>
    /// Writes the error, with where it was caught, to the crash log the administrators read.
    /// </summary>
    public static void HandleError(Exception ex, string where)
    {
        Crashlytics.SendCrash($"{where}: {ex}");
    }
}
