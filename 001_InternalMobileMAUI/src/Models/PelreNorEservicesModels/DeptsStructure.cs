/*
 * Department record linked to a parent by code; outside code can set these values but cannot read
 * them.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels;

public class DeptsStructure
{
    public string DeptCode { private get; set; }
    public string DeptDesc { private get; set; }
    public string ParentDeptCode { private get; set; }
    public string SideCodeClient { private get; set; }
}
