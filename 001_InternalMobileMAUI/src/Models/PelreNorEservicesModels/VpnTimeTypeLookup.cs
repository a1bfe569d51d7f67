namespace InternalMobileMAUI.Models.PelreNorEservicesModels;

using System;
using System.Collections.Generic;

[Serializable]
public class VpnTimeTypeLookup
{
    public VpnTimeTypeLookup()
    {
    }

    public int Id { set; private get; }
    public string VpnTimeType { set; private get; }
    /// <summary>
    /// Minutes are held as text, not a number, so parse them before doing any arithmetic.
    /// </summary>
    public string VpnTimeMinutes { set; private get; }
    public bool Enable { set; private get; }
    public virtual ICollection<VpnPermissionInfo> VpnPermissionInfoes { set; private get; }
}
