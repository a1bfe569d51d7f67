namespace InternalMobileMAUI.Models.PelreNorEservicesModels;

using System;

/// <summary>
/// Remote-access permission request, linked to its parent request and to the time type chosen for
/// it.
/// </summary>
[Serializable]
public class VpnPermissionInfo
{
    public int RequestId { set; private get; }
    public int VpnTimeTypeId { set; private get; }
    public string RequestReasons { set; private get; }
    public virtual ServicesUsersRequest ServicesUsersRequest { set; private get; }
    public virtual VpnTimeTypeLookup VpnTimeTypeLookup { set; private get; }
}
