namespace InternalMobileMAUI.Models;

/// <summary>
/// Links a user and device to a Firebase token for push messages.
/// </summary>
public class UserDevice
{
    public UserDevice()
    {
        
    }
    public UserDevice(string userPv, string deviceId, string firebaseToken)
    {
        
    }

    public UserDevice(string userPv, string firebaseToken)
    {
        
    }
    public string UserPV { get; set; }
    public string DeviceId { get; set; }
    public string FirebaseToken { get; set; }
}
