/*
 * Flat copy of a main category's id, name and enabled flag, without the related collections.
 */
using Newtonsoft.Json;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public class BeneficiaryMainCategoryLookupView
    {
        public int Id { get; set; }
        public string Name { get; set; }

        public bool IsEnabled { get; set; }
    }
}
