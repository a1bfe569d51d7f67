/*
 * Holds a substitute employee's full name and code as strings; unlike most models here, both
 * properties can be read as well as set.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels;

public class SubstituteEmployee
{
    private string _FullEmpName;
    public string FullEmpName
    {
        get => _FullEmpName;
        set
        {
            _FullEmpName = value;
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
}
