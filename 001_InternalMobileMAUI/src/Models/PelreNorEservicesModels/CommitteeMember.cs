/*
 * Committee member entry holding a name, an order number, a head flag and a description, keyed by
 * ID and WassetServiceCode.
 */
using System;
namespace InternalMobileMAUI.Models.PelreNorEservicesModels;

[Serializable]
public class CommitteeMember
{
    public int ID { get; set; }

    public int WassetServiceCode { get; set; }

    public string Member { get; set; }

    public int MemberOrder { get; set; }

    public bool IsHeadCommittee { get; set; }

    public string Description { get; set; }
}
