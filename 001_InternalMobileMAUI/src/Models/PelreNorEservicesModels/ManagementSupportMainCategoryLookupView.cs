/*
 * Defines JSON shapes for the main and sub category lookups of management support. The main
 * category also exposes request-style names that map onto its own fields.
 */
using Newtonsoft.Json;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public class ManagementSupportMainCategoryLookupView
    {
        public int MainCategoryId { get; set; }
        public string MainCategoryName { get; set; }
        public bool IsEnabled { get; set; }

        /// <summary>
        /// RequestId is MainCategoryId as text and RequestNameAr the MainCategoryName;
        /// RequestNameEn is its English name.
        /// </summary>
        [JsonIgnore]
        public string RequestId { get => MainCategoryId.ToString(); set => MainCategoryId = value.ToInt(); }
        /// <summary>
        /// Both aliases are left out of JSON, so only MainCategoryId and MainCategoryName are
        /// written; for example, MainCategoryId 7 reads back as RequestId "7".
        /// </summary>
        [JsonIgnore]
        public string RequestNameAr { get => MainCategoryName; set => MainCategoryName = value; }
        /// <summary>
        /// RequestNameEn has its own storage and is serialized, unlike the two aliases.
        /// </summary>
        public string RequestNameEn { get; set; }
    }

    /// <summary>
    /// A sub category names its main category only through the MainCategoryId value.
    /// </summary>
    public class ManagementSupportSubCategoryLookupView
    {
        public int SubCategoryId { get; set; }
        public string SubCategoryName { get; set; }
        public int MainCategoryId { get; set; }
        public string SideCode { get; set; }
        public bool IsEnabled { get; set; }
    }
}
