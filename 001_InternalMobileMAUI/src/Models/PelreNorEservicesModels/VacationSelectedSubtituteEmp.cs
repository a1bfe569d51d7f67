/*
 * Identifies one substitute picked for a vacation: the vacation number, the employee's code and
 * full name, and the department side code and description, all as strings that can be read and
 * written.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels;

public class VacationSelectedSubtituteEmp
{
    private string _VacationNo;
    public string VacationNo
    {
        get => _VacationNo;
        set
        {
            _VacationNo = value;
        }
    }

    private string _EmpCode;
    public string EmpCode
    {
        get => _EmpCode;
        set
        {
            _EmpCode = value;
        }
    }

    private string _EmpFullName;
    public string EmpFullName
    {
        get => _EmpFullName;
        set
        {
            _EmpFullName = value;
        }
    }

    /// <summary>
    /// Side code and description are set separately, and nothing checks that they match.
    /// </summary>
    private string _DeptSideCode;
    public string DeptSideCode
    {
        get => _DeptSideCode;
        set
        {
            _DeptSideCode = value;
        }
    }

    private string _DeptSideDesc;
    public string DeptSideDesc
    {
        get => _DeptSideDesc;
        set
        {
            _DeptSideDesc = value;
        }
    }
}
