/*
 * Quota figure for one Year, tied to a HajjQuotaLookup through QuotaId; it has no Id property of
 * its own.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels;
using System;

[Serializable]
public class HajjQuotaValue
{
    public int Year
    {
        get;
        set;
    } = default!;

    public int QuotaId
    {
        get;
        set;
    } = default!;

    public int QuotaValue
    {
        get;
        set;
    } = default!;

    public virtual HajjQuotaLookup HajjQuotaLookup
    {
        get;
        set;
    } = default!;

}
