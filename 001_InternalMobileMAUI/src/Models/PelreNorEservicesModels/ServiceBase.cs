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
}
