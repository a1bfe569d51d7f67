namespace InternalMobileMAUI.Models;

public class ServiceRequest : UserRequestModel
{
    public ServiceRequest()
    {

    }
    public ServiceRequest(UserRequestModel request)
    {
        
    }

    /// <summary>
    /// Title and GuidUrl extend the fields inherited from UserRequestModel.
    /// </summary>
    public string Title { get; set; }
    public string GuidUrl { get; set; }
}
