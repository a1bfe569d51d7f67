/*
 * VPN time type option with a name, a minutes value kept as a string and an Enable flag.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels;

using System;
using System.Collections.Generic;

[Serializable]
public class VpnTimeTypeLookup
{
    public VpnTimeTypeLookup()
    {
    }

    public int Id { get; set; }
    public string VpnTimeType { get; set; }
    public string VpnTimeMinutes { get; set; }
    public bool Enable { get; set; }
    /// <summary>
    /// Collection of VpnPermissionInfo items linked to this time type.
    /// </summary>
    public virtual ICollection<VpnPermissionInfo> VpnPermissionInfoes { get; set; }
}
