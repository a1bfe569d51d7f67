/*
 * Serializable record of one booked meeting: its creator and department, time span, room,
 * free-form data and cancellation details.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels;


[Serializable]
public class ServiceMeeting
{
    public int ID { get; set; }
    public string CreatedBy { get; set; }
    public DateTime CreatedOn { get; set; }
    public string CreatedByDept { get; set; }
    public string MeetingItemID { get; set; }
    public DateTime MeetingFrom { get; set; }
    public DateTime MeetingTo { get; set; }
    public bool IsCancelled { get; set; }
    /// <summary>
    /// Nullable, unlike the other dates, so it can be left unset.
    /// </summary>
    public DateTime? CancelledDate { get; set; }
    public string CancelledBy { get; set; }
    public string MeetingData { get; set; }
    public string Room { get; set; }
    public string CreatedByFullName { get; set; }
}
