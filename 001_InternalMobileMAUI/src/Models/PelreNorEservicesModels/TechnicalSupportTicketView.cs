/*
 * Display and action model for a technical support ticket, filled by assigning a
 * TechnicalSupportTicket to the write-only TechnicalSupportTicket property. That setter copies the
 * ticket's fields and takes the category names from its lookups. It also stores a separately
 * mapped view holding the request data in TechnicalSupportTicketBase. JsonIgnore keeps the source
 * ticket, the nested base view and the Id alias out of Json.NET output.
 */
using Newtonsoft.Json;

#nullable disable

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public class TechnicalSupportTicketView : SupportTicketAction
    {

        public int TicketId { get; set; }
        public string TicketDescription { get; set; }
        public int MainCategoryID { get; set; }
        public int SubCategoryId { get; set; }
        public string MainCategoryName { get; set; }
        public string SubCategoryName { get; set; }
        public string PrinterType { get; set; }
        public string PrinterModel { get; set; }
        public string PrinterInkType { get; set; }
        public string NetworkNode { get; set; }

        /// <summary>
        /// The request data (id, status, workflow, approval) of the ticket set last.
        /// </summary>
        [JsonIgnore]
        public TechnicalSupportTicketView TechnicalSupportTicketBase { get; set; }

        #region Action
        /// <summary>
        /// Id is TicketId. The rest is what an action on this kind of ticket sends besides
        /// SupportTicketAction's.
        /// </summary>
        [JsonIgnore]
        public int Id { get => TicketId; set => TicketId = value; }
        /// <summary>
        /// Nothing in this class sets these four, so the caller fills them before the object is
        /// serialized for an action.
        /// </summary>
        public int ServiceTypeId { get; set; }
        public int TypeId { get; set; }
        public int SubId { get; set; }
        public string EmployeeId { get; set; }
        #endregion

        /// <summary>
        /// Assigning null leaves every field as it was. Otherwise both lookup navigation properties
        /// must be non-null, because their names are read without checks. The base view is mapped
        /// first, from the request alone, and then the ticket's own fields are copied onto this
        /// object.
        /// </summary>
        [JsonIgnore]
        public TechnicalSupportTicket TechnicalSupportTicket { set { if (value != null) { TechnicalSupportTicketBase = value.MapTechnicalSupportTicket<TechnicalSupportTicketView>(); TicketId = value.TicketId; TicketDescription = value.TicketDescription; MainCategoryID = value.MainCategoryID; SubCategoryId = value.SubCategoryId; MainCategoryName = value.TechnicalSupportMainCategoryLookup.MainCategoryName; SubCategoryName = value.TechnicalSupportSubCategoryLookup.SubCategoryName; PrinterType = value.PrinterType; PrinterModel = value.PrinterModel; PrinterInkType = value.PrinterInkType; NetworkNode = value.NetworkNode; } } }
    }
}
