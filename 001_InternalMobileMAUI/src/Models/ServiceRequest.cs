using InternalMobileMAUI.Settings;
using Newtonsoft.Json;

namespace InternalMobileMAUI.Models;

public class ServiceRequest : UserRequestModel
{
    public ServiceRequest()
    {

    }
    /// <summary>
    /// A service request carrying the values of the user request.
    /// </summary>
    public ServiceRequest(UserRequestModel request)
    {
        JsonConvert.PopulateObject(JsonConvert.SerializeObject(request), this);
    }

    /// <summary>
    /// Title and GuidUrl extend the fields inherited from UserRequestModel.
    /// </summary>
    public string Title { get; set; }
    public string GuidUrl { get; set; }

    /// <summary>
    /// ID, RequestId, ServiceType and ServiceTypeId, under the names the notification page uses.
    /// </summary>
    [JsonIgnore]
    public string ReqId { get => ID; set => ID = value; }
    [JsonIgnore]
    public string RequestNo { get => RequestId; set => RequestId = value; }
    [JsonIgnore]
    public string ServiceName { get => ServiceType; set => ServiceType = value; }
    [JsonIgnore]
    public string ReqType { get => ServiceTypeId; set => ServiceTypeId = value; }

    #region Task
    /// <summary>
    /// The workflow task of the request: its id, statuses, notes and who acts on it.
    /// </summary>
    public string TaskId { get; set; }
    public string UserTaskId { get; set; }
    public int ProcessId { get; set; }
    public string CurrentStatus { get; set; }
    public string NextStatus { get; set; }
    public string ServiceID { get; set; }
    public string groupName { get; set; }
    public int RequesterId { get; set; }
    public int ApproverId { get; set; }
    public string NextStepUser { get; set; }
    public string TaskType { get; set; }
    public int CompletedTasksCount { get; set; }

    /// <summary>
    /// True when the signed-in user is the one who approves this task.
    /// </summary>
    public bool IsMeTheApprover() => ApproverId == Setting.UserId;
    #endregion

    #region Request
    /// <summary>
    /// ReqNo, RequestID and IdValue are the request number (RequestId); ReqGuid is the
    /// workflow instance (wfInstanceId); RequestStatusInt and StatusCode are StatusId.
    /// </summary>
    [JsonIgnore]
    public string ReqNo { get => RequestId; set => RequestId = value; }
    [JsonIgnore]
    public string RequestID { get => RequestId; set => RequestId = value; }
    [JsonIgnore]
    public string IdValue { get => RequestId; set => RequestId = value; }
    [JsonIgnore]
    public string ReqGuid { get => wfInstanceId; set => wfInstanceId = value; }
    [JsonIgnore]
    public int RequestStatusInt { get => StatusId; set => StatusId = value; }
    [JsonIgnore]
    public int StatusCode { get => StatusId; set => StatusId = value; }
    public string ReqSubject { get; set; }
    public string ReqDescription { get; set; }
    public string ReqStartDate { get; set; }
    public string ReqEndDate { get; set; }
    public string UserNotes { get; set; }
    public string StatusTitle { get; set; }
    public string TypeNo { get; set; }
    public string MessageId { get; set; }
    public ServiceRequestType RequestType { get; set; }
    public string WorkflowRequestId { get; set; }
    public string IdoRequest { get; set; }
    public string ProcessName { get; set; }
    public string LastStatus { get; set; }
    public string UserID { get; set; }
    public string OUName { get; set; }
    /// <summary>
    /// The workflow action of a step of the request's History (a ServiceRequestAction).
    /// </summary>
    [JsonProperty("StatusID")]
    public string StatusID { get; set; }
    public List<ServiceRequest> History { get; set; }
    public ServiceRequest RequestInfo { get; set; }
    public ServiceRequest TaskInfo { get; set; }
    #endregion

    #region Service
    /// <summary>
    /// The service and workflow the request runs on, its customer and its inputs (JSON).
    /// </summary>
    public string WorkflowId { get; set; }
    public string CustomerId { get; set; }
    public string CustomerKey { get; set; }
    public string ServiceRequestNumber { get; set; }
    public string ApprovalDate { get; set; }
    public string Inputs { get; set; }
    #endregion
}

/// <summary>
/// The type of a request, named in Arabic (Name) and English (NameEng).
/// </summary>
public class ServiceRequestType
{
    public string Name { get; set; }
    public string NameEng { get; set; }
}
