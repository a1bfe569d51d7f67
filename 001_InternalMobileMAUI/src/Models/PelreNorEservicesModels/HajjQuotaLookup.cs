/*
 * Lookup row for a branch side, identified by an integer Id, with its code, its name, a base Quota
 * number and the per-year HajjQuotaValue rows that reference it.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels;
using System;
using System.Collections.Generic;

[Serializable]
public class HajjQuotaLookup
{
    public int Id
    {
        get;
        set;
    } = default!;

    public string BranchSideCode
    {
        get;
        set;
    } = default!;

    public int Quota
    {
        get;
        set;
    } = default!;

    public string BranchSideName
    {
        get;
        set;
    } = default!;

    public virtual ICollection<HajjQuotaValue> HajjQuotaValues
    {
        get;
        set;
    } = default!;

}
