/*
 * Serializable save point in a request's progress, holding an activity, status, data and creator;
 * CreatedOn and RequestId are nullable.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels;

[Serializable]
public class ServiceMilestone
{
    public Guid Id { get; set; }
    public string SavePoint { get; set; }
    public DateTime? CreatedOn { get; set; }
    public string Createdby { get; set; }
    public int? RequestId { get; set; }
    public string Activity { get; set; }
    public string Status { get; set; }
    public string Data { get; set; }

    public virtual ServicesUsersRequest ServicesUsersRequest { get; set; }
}
