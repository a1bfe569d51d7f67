namespace InternalMobileMAUI.Services.System;

/// <summary>
/// Reads confirmation codes from incoming SMS. On iOS the keyboard offers the code itself, so no
/// receiver runs and stopping has nothing to release.
/// </summary>
public static class SmsConfirmationServices
{
    public static void StopReceiver()
    {
    }
}
