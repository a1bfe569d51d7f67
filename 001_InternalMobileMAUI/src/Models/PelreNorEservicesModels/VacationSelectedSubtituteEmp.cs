namespace InternalMobileMAUI.Models.PelreNorEservicesModels;

/// <summary>
/// A substitute chosen for a leave. VacationNo ties it to VacationDomain.VacationNO by value only,
/// and nothing here enforces the match.
/// </summary>
public class VacationSelectedSubtituteEmp
{
    private string _VacationNo;
    public string VacationNo
    {
        set
        {
            _VacationNo = value;
        }
    }

    private string _EmpCode;
    public string EmpCode
    {
        set
        {
            _EmpCode = value;
        }
    }

    private string _EmpFullName;
    public string EmpFullName
    {
        set
        {
            _EmpFullName = value;
        }
    }

    private string _DeptSideCode;
    public string DeptSideCode
    {
        set
        {
            _DeptSideCode = value;
        }
    }

    private string _DeptSideDesc;
    public string DeptSideDesc
    {
        set
        {
            _DeptSideDesc = value;
        }
    }
}
