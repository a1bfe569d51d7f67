/*
 * VPN permission request holding a request id, a time type id and reasons, linked to its request
 * and its time type.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels;

using System;

[Serializable]
public class VpnPermissionInfo
{
    public int RequestId { get; set; }
    public int VpnTimeTypeId { get; set; }
    public string RequestReasons { get; set; }
    public virtual ServicesUsersRequest ServicesUsersRequest { get; set; }
    public virtual VpnTimeTypeLookup VpnTimeTypeLookup { get; set; }
}
