/*
 * Carries a user's crash report: user, device, app version, time and full error.
 */
namespace InternalMobileMAUI.Models;

public class UserCrashes
{
    public string UserPv;
    public string DeviceId { get; set; }
    public string AppVersion;
    public string CreatedOn;
    public string FullError { get; set; }
}
