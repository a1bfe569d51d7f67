/*
 * Bundles six lookup lists, mostly flat view types, so they can be passed around as one object.
 */
using System.Collections.Generic;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public class DefaultLookups
    {
        /// <summary>
        /// No list is initialized here, so each stays null until assigned.
        /// </summary>
        public List<CityLookupView> CityLookup { get; set; }
        public List<Country> NationalityLookup { get; set; }
        public List<RegionLookupView> RegionLookup { get; set; }
        public List<BeneficiaryMainCategoryLookupView> BeneficiariesMainCategoryLookup { get; set; }
        public List<BeneficiarySubCategoryLookupView> BeneficiariesSubCategoryLookup { get; set; }
        public List<DeliverylevelLookupView> DeliverylevelLookup { get; set; }
    }

}
