namespace InternalMobileMAUI.Models.PelreNorEservicesModels;

using System;

/// <summary>
/// Zero-time permission request; unlike the remote-access form, it carries no time type.
/// </summary>
[Serializable]
public class ZeroPermissionInfo
{
    public int RequestId { set; private get; }
    public string RequestReasons { set; private get; }
    public virtual ServicesUsersRequest ServicesUsersRequest { set; private get; }
}
