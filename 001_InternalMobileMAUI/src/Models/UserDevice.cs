/*
 * Links a user to a device and push token; UserId reads and writes UserPV.
 */
namespace InternalMobileMAUI.Models;

public class UserDevice
{
    public UserDevice()
    {
        
    }
    public UserDevice(string userPv, string deviceId, string firebaseToken)
    {
        UserPV = userPv;
        DeviceId = deviceId;
        FirebaseToken = firebaseToken;
    }

    /// <summary>
    /// DeviceId stays null with this constructor.
    /// </summary>
    public UserDevice(string userPv, string firebaseToken)
    {
        UserPV = userPv;
        FirebaseToken = firebaseToken;
    }
    public string UserPV { get; set; }
    public string DeviceId { get; set; }
    public string FirebaseToken { get; set; }

    /// <summary>
    /// UserId is UserPV.
    /// </summary>
    [Newtonsoft.Json.JsonIgnore]
    public string UserId { get => UserPV; set => UserPV = value; }
}
