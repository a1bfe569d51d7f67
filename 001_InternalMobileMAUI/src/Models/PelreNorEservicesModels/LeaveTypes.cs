namespace InternalMobileMAUI.Models.PelreNorEservicesModels;
public partial class LeaveTypes
{
    /// <summary>
    /// LeaveType and LeaveTypeName are LeaveTypeID and LeaveTypeDescription.
    /// </summary>
    [Newtonsoft.Json.JsonIgnore]
    public int LeaveType { get => LeaveTypeID; set => LeaveTypeID = value; }
    [Newtonsoft.Json.JsonIgnore]
    public string LeaveTypeName { get => LeaveTypeDescription; set => LeaveTypeDescription = value; }
}


public partial class Leave
{
    public decimal ActualMinutesCount { get; set; }
    public DateTime LeaveEndDate { get; set; }
    public DateTimeOffset LeaveEndDateObsolete { get; set; }
    public long LeavePeriodID { get; set; }
    public DateTime LeaveStartDate { get; set; }
    public DateTimeOffset LeaveStartDateObsolete { get; set; }
    /// <summary>
    /// Typed as LeaveTypesEnum, whose codes are 1, 3, 6, 13 and 17. A zero or any other number
    /// matches no member.
    /// </summary>
    public LeaveTypesEnum LeaveType { get; set; }
    public string SubsitutePv { get; set; }
    public int Version { get; set; }
}
/// <summary>
/// The codes are not consecutive, so they cannot be derived from a member's position.
/// </summary>
public enum LeaveTypesEnum
{
    /// <summary>
    /// اجازات رسمية
    /// </summary>
    Leave=1,
    /// <summary>
    /// طلب انتداب
    /// </summary>
    Mission=3,
    /// <summary>
    /// طلب انتداب يوم كامل
    /// </summary>
    FullDayMission=6,
    /// <summary>
    /// طلب انتداب لساعات عمل إضافية
    /// </summary>
    ExtraWorkMission=13,
    /// <summary>
    /// استئذان دوام عاجل من خارج الساحة
    /// </summary>
    OutFingerPrint=17
}
