namespace InternalMobileMAUI.Services;

/// <summary>
/// Which of the seven parts of an employee's name the lists show; all of them unless set otherwise.
/// </summary>
public static class UserInformationServices
{
    public static bool IsName1Visible { get; set; } = true;
    public static bool IsName2Visible { get; set; } = true;
    public static bool IsName3Visible { get; set; } = true;
    public static bool IsName4Visible { get; set; } = true;
    public static bool IsName5Visible { get; set; } = true;
    public static bool IsName6Visible { get; set; } = true;
    public static bool IsName7Visible { get; set; } = true;
}
