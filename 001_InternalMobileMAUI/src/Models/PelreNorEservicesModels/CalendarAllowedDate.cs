/*
 * Carries one allowed calendar range: start and end dates as strings plus an integer exception
 * flag, each stored through a set-only property.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels;

public class CalendarAllowedDate
{
    private int _exceptionFlag;


    public int ExceptionFlag
    {
        set
        {
            _exceptionFlag = value;
        }
    }


    private string _startDate;

    public string StartDate
    {
        set
        {
            _startDate = value;
        }
    }

    private string _endDate;

    public string EndDate
    {
        set
        {
            _endDate = value;
        }
    }
}
