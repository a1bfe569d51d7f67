/*
 * Top-level beneficiary category with a name and an enabled flag, linked to the services filed
 * under it and to its subcategories.
 */
#nullable disable
using System.Collections.Generic;
namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    [Serializable()]
    public class BeneficiariesMainCategoryLookup
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public bool IsEnabled { get; set; }
        public virtual ICollection<BeneficiariesService> BeneficiariesServices { get; set; }
        public virtual ICollection<BeneficiariesSubCategoryLookup> BeneficiariesSubCategoryLookups { get; set; }
    }
}
