/*
 * Plain data shape for one technical support subcategory, carrying its id, name, owning main
 * category id and an enabled flag.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public class TechnicalSupportSubCategoryLookupView
    {
        public int SubCategoryId { get; set; }
        public string SubCategoryName { get; set; }
        public int MainCategoryId { get; set; }
        public bool IsEnabled { get; set; }
    }
}
