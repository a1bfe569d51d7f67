/*
 * Lookup row for an internet access group, with a GroupCaption, a separate GroupInternalName, an
 * Enable flag and the InternetPermissionInfo entries linked to it.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels;
using System;
using System.Collections.Generic;

[Serializable]
public class InternetGroupLookup
{
    public int Id
    {
        get;
        set;
    } = default!;

    public string GroupCaption
    {
        get;
        set;
    } = default!;

    public string GroupInternalName
    {
        get;
        set;
    } = default!;

    public bool Enable
    {
        get;
        set;
    } = default!;

    public virtual ICollection<InternetPermissionInfo> InternetPermissionInfoes
    {
        get;
        set;
    } = default!;

}
