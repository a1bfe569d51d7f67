/*
 * Zero permission request holding a request id and reasons, linked to its ServicesUsersRequest.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels;

using System;

[Serializable]
public class ZeroPermissionInfo
{
    public int RequestId { get; set; }
    public string RequestReasons { get; set; }
    public virtual ServicesUsersRequest ServicesUsersRequest { get; set; }
}
