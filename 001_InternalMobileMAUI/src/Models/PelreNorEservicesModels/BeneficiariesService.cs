/*
 * Records a beneficiary's question and answer under the ServicesUsersRequest with the same
 * RequestId, tagged with an optional region, city, main category, subcategory and delivery level.
 */
#nullable disable
using Newtonsoft.Json;
namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    [Serializable()]
    public class BeneficiariesService
    {
        public Guid? RegionId { get; set; }
        public Guid? CityId { get; set; }
        public int? MainCategoryId { get; set; }
        public int? SubCategoryId { get; set; }
        public string Question { get; set; }
        public string Answer { get; set; }
        public int RequestId { get; set; }
        public int? DeliverylevelId { get; set; }
        public string UserId { get; set; }
        /// <summary>
        /// Every navigation property below starts out null, so code that reads one must check it
        /// even when the matching id above is set.
        /// </summary>
        public virtual CityLookup CityLookup { get; set; } = null!;
        public virtual RegionLookup RegionLookup { get; set; } = null!;
        public virtual ServicesUsersRequest ServicesUsersRequest { get; set; } = null!;
        public virtual BeneficiariesMainCategoryLookup BeneficiariesMainCategoryLookup { get; set; } = null!;
        public virtual BeneficiariesSubCategoryLookup BeneficiariesSubCategoryLookup { get; set; } = null!;
        public virtual DeliverylevelLookup DeliverylevelLookup { get; set; } = null!;
    }
}
