/*
 * Serializable lookup and link classes around a service request. RequestPermissionTypeInfo pairs a
 * request with a permission type and an optional note. Each lookup class keeps a collection of the
 * records that point back to it.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels;

[Serializable]
public class RequestPermissionTypeInfo
{
    public int RequestId { get; set; }
    /// <summary>
    /// This is an int, while the lookup's property of the same name holds a string.
    /// </summary>
    public int RequestPermissionType { get; set; }
    public string Note { get; set; }
    public virtual RequestPermissionTypeLookup RequestPermissionTypeLookup { get; set; }
    public virtual ServicesUsersRequest ServicesUsersRequest { get; set; }
}

[Serializable]
public class RequestPermissionTypeLookup
{
    public int Id { get; set; }
    public string RequestPermissionType { get; set; }
    public bool Enable { get; set; }
    public virtual ICollection<RequestPermissionTypeInfo> RequestPermissionTypeInfoes { get; set; }
}

[Serializable]
public class RequestsFinalResultLookup
{
    public int ID { get; set; }
    public string FinalResult { get; set; }
    public virtual ICollection<ServicesUsersRequest> ServicesUsersRequests { get; set; }
}

[Serializable]
public class RequestStatusLookup
{
    public int RequestStatusID { get; set; }
    public string RequestStatusDesc { get; set; }
    public virtual ICollection<ServicesUsersRequest> ServicesUsersRequests { get; set; }
}
