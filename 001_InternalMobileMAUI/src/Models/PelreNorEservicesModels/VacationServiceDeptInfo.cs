/*
 * Holds a department side code and its description as strings, both stored through set-only
 * properties with no getter.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels;

public class VacationServiceDeptInfo
{
    private string _DepartmentSideCode;
    public string DepartmentSideCode
    {
        set
        {
            _DepartmentSideCode = value;
        }
    }

    private string _DepartmentSideDesc;
    public string DepartmentSideDesc
    {
        set
        {
            _DepartmentSideDesc = value;
        }
    }
}
