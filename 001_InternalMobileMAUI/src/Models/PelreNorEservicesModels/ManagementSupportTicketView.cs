/*
 * Extends SupportTicketAction with a management support ticket's fields and category names. It
 * also adds the extra values that an action on such a ticket carries.
 */
using Newtonsoft.Json;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public partial class ManagementSupportTicketView : SupportTicketAction
    {
        public int TicketId { internal get; set; }
        public string TicketDescription { internal get; set; }
        public int MainCategoryID { internal get; set; }
        public int SubCategoryId { internal get; set; }
        public int Priority { internal get; set; }
        public string MainCategoryName { internal get; set; }
        public string SubCategoryName { internal get; set; }

        /// <summary>
        /// JsonIgnore keeps the wrapped entity out of the view's JSON.
        /// </summary>
        [JsonIgnore]
        public ManagementSupportTicket ManagementSupportTicket { internal get; set; }

        #region Action
        /// <summary>
        /// Id is TicketId. The rest is what an action on this kind of ticket sends besides
        /// SupportTicketAction's.
        /// </summary>
        [JsonIgnore]
        public int Id { get => TicketId; set => TicketId = value; }
        /// <summary>
        /// These action members have public getters, so code outside this assembly can read them.
        /// The ticket fields above can only be set from outside.
        /// </summary>
        public int DepartmentCode { get; set; }
        public int? DepartmentOwner { get; set; }
        public string Reason { get; set; }
        public int ManagementTypeId { get; set; }
        public string ReassignedTo { get; set; }
        #endregion
    }
}
