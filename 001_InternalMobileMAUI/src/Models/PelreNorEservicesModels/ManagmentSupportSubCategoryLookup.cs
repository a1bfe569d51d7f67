/*
 * Models a sub category of management support under one main category, which it references both by
 * MainCategoryId and by a navigation property, and holds the tickets filed under it.
 */
using System;
using System.Collections.Generic;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    [Serializable]
    public partial class ManagmentSupportSubCategoryLookup
    {
        public int SubCategoryId { internal get; set; }
        public string SubCategoryName { internal get; set; }
        public int MainCategoryId { internal get; set; }
        public string SideCode { internal get; set; }
        public bool IsEnabled { internal get; set; }
        /// <summary>
        /// HQSideCode is separate from SideCode; the lookup view type carries only SideCode.
        /// </summary>
        public string HQSideCode { internal get; set; }

        public virtual ICollection<ManagementSupportTicket> ManagementSupportTickets { internal get; set; }
        public virtual ManagmentSupportMainCategoryLookup ManagmentSupportMainCategoryLookup { internal get; set; }
    }
}
