/*
 * Models a vacation request on top of ServiceBase. The first group of properties keeps the
 * vacation number, dates, leave description, a previous-request flag and a day count in private
 * fields. The Request region adds IDs, request code, state and type, employee, time parts, uploads
 * and request info. FromDate, ToDate and Note read and write the same fields as StartDate, EndDate
 * and LeaveDesc, and are marked JsonIgnore so that JSON carries each value once.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels;

public class VacationModel : ServiceBase
{
    private string _vacationNumber;
    public string vacationNumber
    {
        get => _vacationNumber;
        set
        {
            _vacationNumber = value;
        }
    }

    private string _StartDate;
    public string StartDate
    {
        get => _StartDate;
        set
        {
            _StartDate = value;
        }
    }

    private string _EndDate;
    public string EndDate
    {
        get => _EndDate;
        set
        {
            _EndDate = value;
        }
    }

    private string _LeaveDesc;
    public string LeaveDesc
    {
        get => _LeaveDesc;
        set
        {
            _LeaveDesc = value;
        }
    }


    private bool _hasPreviousRequest;
    public bool hasPreviousRequest
    {
        get => _hasPreviousRequest;
        set
        {
            _hasPreviousRequest = value;
        }
    }


    /// <summary>
    /// Backs NoOfDays; the field and property names differ, so look for daysCount when tracing the
    /// count.
    /// </summary>
    private int daysCount;
    public int NoOfDays
    {
        get => daysCount;
        set
        {
            daysCount = value;
        }
    }

    #region Request
    /// <summary>
    /// The vacation request as the vacation service lists it. FromDate and ToDate are StartDate
    /// and EndDate as dates; Note is LeaveDesc.
    /// </summary>
    [Newtonsoft.Json.JsonIgnore]
    public DateTime FromDate { get => _StartDate.ToDateTime(); set => _StartDate = value.ToString("yyyy-MM-dd HH:mm", System.Globalization.CultureInfo.InvariantCulture); }
    /// <summary>
    /// Setting ToDate, like FromDate, rewrites the string with the invariant pattern yyyy-MM-dd
    /// HH:mm. A time of 2:30:45 PM is written as 14:30, with the seconds dropped, and the invariant
    /// culture keeps the same calendar and layout whatever the device culture is.
    /// </summary>
    [Newtonsoft.Json.JsonIgnore]
    public DateTime ToDate { get => _EndDate.ToDateTime(); set => _EndDate = value.ToString("yyyy-MM-dd HH:mm", System.Globalization.CultureInfo.InvariantCulture); }
    [Newtonsoft.Json.JsonIgnore]
    public string Note { get => _LeaveDesc; set => _LeaveDesc = value; }
    public int Id { get; set; }
    public int ReferenceId { get; set; }
    public string RequestCode { get; set; }
    public string RequestDate { get; set; }
    public int RequestState { get; set; }
    public string RequestStateName { get; set; }
    public int RequestType { get; set; }
    /// <summary>
    /// VactionType is an int code with its text in VactionTypeName; nothing here keeps the two in
    /// step.
    /// </summary>
    public int VactionType { get; set; }
    public string VactionTypeName { get; set; }
    public string EmployeeCode { get; set; }
    public string EmployeeFullName { get; set; }
    public string StartTime { get; set; }
    public string EndTime { get; set; }
    public string SpecificFromHour { get; set; }
    public string SpecificFromMinutes { get; set; }
    public string SpecificToHour { get; set; }
    public string SpecificToMinutes { get; set; }
    /// <summary>
    /// The minutes from the specific start time to the specific end time.
    /// </summary>
    public long Hours { get; set; }
    public List<Attachment> UploadFiles { get; set; }
    public bool CreateRequest { get; set; }
    /// <summary>
    /// Separate from Note: RequestInfo.Note is its own value and is not tied to LeaveDesc.
    /// </summary>
    public VacationRequestInfo RequestInfo { get; set; }
    #endregion
}

/// <summary>
/// The request a vacation was made under, with its note.
/// </summary>
public class VacationRequestInfo
{
    /// <summary>
    /// RequestId is a string here, while VacationModel.Id and ReferenceId are ints.
    /// </summary>
    public string RequestId { get; set; }
    public string Note { get; set; }
}
