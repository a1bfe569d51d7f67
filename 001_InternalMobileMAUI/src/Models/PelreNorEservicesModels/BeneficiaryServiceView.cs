/*
 * Flat view of a beneficiary service built on ServiceBase, carrying the raw ids next to resolved
 * names for delivery level, categories, region, city, nationality and gender, plus the registering
 * user and the log entries.
 */
using Newtonsoft.Json;
using System;
namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public class BeneficiaryServiceView : ServiceBase
    {
        public RegisterUser RegisterUser { get; set; }
        public Guid? RegionId { get; set; }
        public Guid? CityId { get; set; }
        public int? MainCategoryId { get; set; }
        public int? SubCategoryId { get; set; }
        public string Question { get; set; }
        public string Answer { get; set; }
        public int? DeliverylevelId { get; set; }
        public string DeliverylevelName { get; set; }
        public string MainCategoryName { get; set; }
        public string SubCategoryName { get; set; }
        public string CityName { get; set; }
        public string NationalityName { get; set; }
        public string RegionName { get; set; }
        public string GenderName { get; set; }
        public string UserId { get; set; }
        public List<BeneficiaryLog> LogData { get; set; }

        /// <summary>
        /// Newtonsoft skips this property when serializing and deserializing, so the underlying
        /// entity never appears in the JSON.
        /// </summary>
        [JsonIgnore]
        public BeneficiariesService BeneficiariesService { get; set; }
    }
}
