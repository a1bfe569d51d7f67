/*
 * Describes a management support ticket: its description, priority and main and sub category ids.
 * It has navigation properties to both category lookups and to the parent ServicesUsersRequest.
 */
using System;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    [Serializable]
    public partial class ManagementSupportTicket
    {
        /// <summary>
        /// Each property can be set from any assembly but read only inside this one.
        /// </summary>
        public int TicketId { internal  get; set; }
        public string TicketDescription { internal  get; set; }
        public int Priority { internal  get; set; }
        public int MainCategoryID { internal  get; set; }
        public int SubCategoryId { internal  get; set; }

        public virtual ManagmentSupportMainCategoryLookup ManagmentSupportMainCategoryLookup { internal get; set; }
        public virtual ManagmentSupportSubCategoryLookup ManagmentSupportSubCategoryLookup { internal get; set; }
        public virtual ServicesUsersRequest ServicesUsersRequest { internal get; set; }
    }
}
