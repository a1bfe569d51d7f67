/*
 * Flat view of a main category: id, name, a side code and an enabled flag.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels;

public class ExternalManagementSupportMainCategoryView
{
    public int MainCategoryId { get; set; }
    public string MainCategoryName { get; set; }
    public string SideCode { get; set; }
    public bool IsEnabled { get; set; }
}
