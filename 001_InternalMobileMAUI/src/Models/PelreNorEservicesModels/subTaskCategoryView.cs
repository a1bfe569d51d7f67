/*
 * Subcategory id and name together with its CategoryID.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels;

public class subTaskCategoryView
{
    public int SubCategoryID { get; set; }
    public string SubCategory { get; set; }
    public int CategoryID { get; set; }
}
