namespace InternalMobileMAUI.Models.PelreNorEservicesModels;

public class PVStructure
{
    public string DepartmentID { private get; set; }
    public string DepartmentClientID { private get; set; }
    public string DepartmentName { private get; set; }
    public string DepartmentFullName { private get; set; }
    /// <summary>
    /// isApproved is an int while isActive is a bool, so the two cannot be compared in the same
    /// way.
    /// </summary>
    public int isApproved { private get; set; }
    public string ParentDepartmentID { private get; set; }
    public string DepartmentType { private get; set; }
    public int? PriviligeLevel { private get; set; }
    public int? ManagerID { private get; set; }
    public int? ViceManagerID { private get; set; }
    public bool isActive { private get; set; }
    public int? Referenceto { private get; set; }
    public string WorkArea { private get; set; }
    public string SidePrivilege { private get; set; }
}
