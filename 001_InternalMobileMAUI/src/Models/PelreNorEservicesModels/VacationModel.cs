namespace InternalMobileMAUI.Models.PelreNorEservicesModels;

/// <summary>
/// Leave request sent to the service, with its dates and day count.
/// </summary>
public class VacationModel : ServiceBase
{
    private string _vacationNumber;
    public string vacationNumber
    {
        set
        {
            _vacationNumber = value;
        }
    }

    private string _StartDate;
    public string StartDate
    {
        set
        {
            _StartDate = value;
        }
    }

    private string _EndDate;
    public string EndDate
    {
        set
        {
            _EndDate = value;
        }
    }

    private string _LeaveDesc;
    public string LeaveDesc
    {
        set
        {
            _LeaveDesc = value;
        }
    }


    /// <summary>
    /// If never set, this stays false.
    /// </summary>
    private bool _hasPreviousRequest;
    public bool hasPreviousRequest
    {
        set
        {
            _hasPreviousRequest = value;
        }
    }


    /// <summary>
    /// Serializers use the property name NoOfDays, not the differently named backing field
    /// daysCount.
    /// </summary>
    private int daysCount;
    public int NoOfDays
    {
        set
        {
            daysCount = value;
        }
    }
}
