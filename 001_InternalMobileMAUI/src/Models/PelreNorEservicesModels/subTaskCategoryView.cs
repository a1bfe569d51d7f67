namespace InternalMobileMAUI.Models.PelreNorEservicesModels;

public class subTaskCategoryView
{
    public int SubCategoryID { private get; set; }
    public string SubCategory { private get; set; }
    /// <summary>
    /// CategoryID ties each subcategory to its category.
    /// </summary>
    public int CategoryID { private get; set; }
}
