/*
 * Carries two date ranges as strings, an allowed start and end pair and a period start and end
 * pair, each written through a set-only property with no check that start comes before end.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels;

public class VacationAllowedDate
{
    private string _allowedStartDate;

    public string AllowedStartDate
    {
        set
        {
            _allowedStartDate = value;
        }
    }

    private string _allowedEndDate;

    public string AllowedEndDate
    {
        set
        {
            _allowedEndDate = value;
        }
    }
    private string _PeriodStartDate;

    public string PeriodStartDate
    {
        set
        {
            _PeriodStartDate = value;
        }
    }
    private string _PeriodEndDate;

    public string PeriodEndDate
    {
        set
        {
            _PeriodEndDate = value;
        }
    }
}
