/*
 * Second-level beneficiary category that belongs to one main category through MainCategoryId, with
 * its own name, enabled flag, two side codes and the services filed under it.
 */
#nullable disable
using System.Collections.Generic;
namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    [Serializable()]
    public class BeneficiariesSubCategoryLookup
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int MainCategoryId { get; set; }
        public string CallCenterSideCode { get; set; }
        public string SecondLevelSideCode { get; set; }
        public bool IsEnabled { get; set; }
        public virtual BeneficiariesMainCategoryLookup BeneficiariesMainCategoryLookup { get; set; } = null!;
        public virtual ICollection<BeneficiariesService> BeneficiariesServices { get; set; }
    }
}
