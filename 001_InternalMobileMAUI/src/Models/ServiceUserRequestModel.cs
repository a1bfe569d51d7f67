using System.Collections.Generic;
using InternalMobileMAUI.Models.PelreNorEservicesModels;

namespace InternalMobileMAUI.Models;

/// <summary>
/// Generic request envelope: the shared request fields are fixed, while T carries the
/// service-specific payload in ServiceInfo.
/// </summary>
public class ServiceUserRequestModel<T>
{
    public string RequestID { get; set; }
    public string RequestViewableID { get; set; }
    public string ServiceTypeID { get; set; }
    public string WassetServiceCode { get; set; }
    public string RequestStatusID { get; set; }
    public string ApprovalStatus { get; set; }
    public string FinalResultID { get; set; }
    public string WFInstanceID { get; set; }
    public string WFFileVersionName { get; set; }
    public string CreatedByPVID { get; set; }
    public string CreatedOn { get; set; }
    public string CreatedByDeptID { get; set; }
    /// <summary>
    /// Attachments stays null unless set or deserialized.
    /// </summary>
    public List<Attachment> Attachments { get; set; }
    public T ServiceInfo { get; set; }

    /// <summary>
    /// FacilitiesMaintenanceInfo is the ServiceInfo; RequestInfo and TaskInfo are the request and
    /// its current workflow task.
    /// </summary>
    [Newtonsoft.Json.JsonIgnore]
    public T FacilitiesMaintenanceInfo { get => ServiceInfo; set => ServiceInfo = value; }
    public ServiceRequest RequestInfo { get; set; }
    /// <summary>
    /// The request itself, as the pages that read a result's DataObj read it.
    /// </summary>
    [Newtonsoft.Json.JsonIgnore]
    public ServiceUserRequestModel<T> DataObj => this;
    public ServiceRequest TaskInfo { get; set; }
}
