/*
 * Models a main category of management support: its name, an enabled flag, and collections of its
 * sub categories and of the tickets filed under it.
 */
using System;
using System.Collections.Generic;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    [Serializable]
    public partial class ManagmentSupportMainCategoryLookup {
        public int MainCategoryId { internal get; set; }
        public string MainCategoryName { internal get; set; }
        public bool IsEnabled { internal get; set; }

        public virtual ICollection<ManagementSupportTicket> ManagementSupportTickets { internal get; set; }
        public virtual ICollection<ManagmentSupportSubCategoryLookup> ManagmentSupportSubCategoryLookups { internal get; set; }
    }
}
