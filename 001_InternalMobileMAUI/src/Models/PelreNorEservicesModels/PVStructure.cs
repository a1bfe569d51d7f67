/*
 * Department description with identifiers, short and full names, type, work area and approval and
 * active flags.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels;

public class PVStructure
{
    public string DepartmentID { get; set; }
    public string DepartmentClientID { get; set; }
    public string DepartmentName { get; set; }
    public string DepartmentFullName { get; set; }
    /// <summary>
    /// isApproved is an int while isActive is a bool, so the two flags are checked in different
    /// ways.
    /// </summary>
    public int isApproved { get; set; }
    public string ParentDepartmentID { get; set; }
    public string DepartmentType { get; set; }
    /// <summary>
    /// PriviligeLevel, ManagerID, ViceManagerID and Referenceto are nullable, so a missing value
    /// arrives as null rather than zero.
    /// </summary>
    public int? PriviligeLevel { get; set; }
    public int? ManagerID { get; set; }
    public int? ViceManagerID { get; set; }
    public bool isActive { get; set; }
    public int? Referenceto { get; set; }
    public string WorkArea { get; set; }
    public string SidePrivilege { get; set; }
}
