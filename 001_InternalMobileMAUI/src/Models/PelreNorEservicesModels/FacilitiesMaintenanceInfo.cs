/*
 * Maintenance request details: fault type, description, building site, related lookup and request,
 * attachments.
 */
using System;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels;

[Serializable]
public class FacilitiesMaintenanceInfo
{
    public int RequestId { get; set; }

    public int FaultyTypeID { get; set; }

    public string Description { get; set; }

    /// <summary>
    /// Stored and serialized here; the JSON-ignored BuildSite alias reads and writes this same
    /// value, so setting BuildSite to "A" makes BuildingSite "A".
    /// </summary>
    public string BuildingSite { get; set; }

    public virtual FacilitiesMaintenanceInfoFaultyTypeLookup FacilitiesMaintenanceInfoFaultyTypeLookup { get; set; }

    public virtual ServicesUsersRequest ServicesUsersRequest { get; set; }

    /// <summary>
    /// BuildSite is BuildingSite; Attachment holds the request's files.
    /// </summary>
    [Newtonsoft.Json.JsonIgnore]
    public string BuildSite { get => BuildingSite; set => BuildingSite = value; }
    public List<Attachment> Attachment { get; set; }
}
