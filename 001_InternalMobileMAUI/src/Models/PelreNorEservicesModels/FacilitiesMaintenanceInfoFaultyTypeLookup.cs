/*
 * Lookup row for one fault type: an integer Id, the Faulty text, an Enable flag, and the
 * FacilitiesMaintenanceInfo records linked to it.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels;
using System;
using System.Collections.Generic;

[Serializable]
public class FacilitiesMaintenanceInfoFaultyTypeLookup
{
    public int Id
    {
        get;
        set;
    } = default!;

    public string Faulty
    {
        get;
        set;
    } = default!;

    public bool Enable
    {
        get;
        set;
    } = default!;

    public virtual ICollection<FacilitiesMaintenanceInfo> FacilitiesMaintenanceInfoes
    {
        get;
        set;
    } = default!;

}
