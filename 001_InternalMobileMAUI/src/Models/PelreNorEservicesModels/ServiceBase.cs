namespace InternalMobileMAUI.Models.PelreNorEservicesModels;

public class ServiceBase
{
    public Guid? WFInstanceID { get; set; }
    public string CreatedByPVID { get; set; }
    public bool DisableControls { get; set; }
    public string hints { get; set; }
    public int RequestStatusID { get; set; }
    public int RequestId { get; set; }
    public string ApprovalStatus { get; set; }
    /// <summary>
    /// No initializer, so this stays null until assigned; check before adding.
    /// </summary>
    public List<Attachment> Attachments { get; set; }

    #region Process
    /// <summary>
    /// Copies the request's id, status, workflow instance and creator onto this view; a null
    /// request leaves it as it is.
    /// </summary>
    public void ProcessReqStatusLabels(ServicesUsersRequest request)
    {
        if (request == null)
            return;
        RequestId = request.RequestID;
        RequestStatusID = request.RequestStatusID;
        WFInstanceID = request.WFInstanceID;
        CreatedByPVID = request.CreatedByPVID;
    }

    /// <summary>
    /// Copies the request's approval status onto this view.
    /// </summary>
    public void ProcessApprovalProfiles(ServicesUsersRequest request)
    {
        ApprovalStatus = request?.ApprovalStatus;
    }

    /// <summary>
    /// The attachments become this view's list; null gives no list.
    /// </summary>
    public void ProcessAttachments(IEnumerable<Attachment> attachments)
    {
        Attachments = attachments?.ToList();
    }
    #endregion
}
