/*
 * Flat copy of a subcategory's fields, including its parent MainCategoryId and both side codes,
 * without the entity's navigation properties.
 */
using Newtonsoft.Json;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public class BeneficiarySubCategoryLookupView
    {
        public int Id { get; set; }
        public string Name { get; set; }

        public int MainCategoryId { get; set; }
        public string CallCenterSideCode { get; set; }
        public string SecondLevelSideCode { get; set; }
        public bool IsEnabled { get; set; }
    }
}
