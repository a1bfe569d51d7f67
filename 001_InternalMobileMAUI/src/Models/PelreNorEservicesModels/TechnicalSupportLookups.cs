/*
 * Technical support category lookups: each main category owns its subcategories, linked by
 * MainCategoryId, and both kinds of category hold the support tickets filed under them. The view
 * class copies four main-category fields, leaving out Version and the navigation collections, and
 * adds two computed display properties. Only the two entity classes are marked [Serializable].
 */
using System;
using System.Collections.Generic;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class TechnicalSupportMainCategoryLookup
    {
        public int MainCategoryId { get; set; }
        public string MainCategoryName { get; set; }
        public bool IsEnabled { get; set; }
        public string SideCode { get; set; }
        public int Version { get; set; }

        public virtual ICollection<TechnicalSupportSubCategoryLookup> TechnicalSupportSubCategoryLookups { get; set; }
        public virtual ICollection<TechnicalSupportTicket> TechnicalSupportTickets { get; set; }
    }

    public class TechnicalSupportMainCategoryLookupView
    {
        public int MainCategoryId { get; set; }
        public string MainCategoryName { get; set; }
        public bool IsEnabled { get; set; }
        public string SideCode { get; set; }

        /// <summary>
        /// Servicecode and Name are the category's id and name, as the support page lists them.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string Servicecode => MainCategoryId.ToString();
        /// <summary>
        /// JsonIgnore keeps both computed properties out of Newtonsoft JSON, so only the four
        /// stored fields are written and read; MainCategoryId 7 yields Servicecode "7".
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string Name => MainCategoryName;
    }

    [Serializable]
    public class TechnicalSupportSubCategoryLookup
    {
        public int SubCategoryId { get; set; }
        public string SubCategoryName { get; set; }
        /// <summary>
        /// Foreign key to the owning main category.
        /// </summary>
        public int MainCategoryId { get; set; }
        public bool IsEnabled { get; set; }

        public virtual TechnicalSupportMainCategoryLookup TechnicalSupportMainCategoryLookup { get; set; }
        public virtual ICollection<TechnicalSupportTicket> TechnicalSupportTickets { get; set; }
    }
}
