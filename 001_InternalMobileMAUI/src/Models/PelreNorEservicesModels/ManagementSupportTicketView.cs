using Newtonsoft.Json;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public partial class ManagementSupportTicketView : ServiceBase
    {
        public int TicketId { internal get; set; }
        public string TicketDescription { internal get; set; }
        public int MainCategoryID { internal get; set; }
        public int SubCategoryId { internal get; set; }
        public int Priority { internal get; set; }
        public string MainCategoryName { internal get; set; }
        public string SubCategoryName { internal get; set; }

        /// <summary>
        /// Json.NET skips this property in both directions, so a deserialized view never carries
        /// the underlying ticket; it has to be set in code.
        /// </summary>
        [JsonIgnore]
        public ManagementSupportTicket ManagementSupportTicket { internal get; set; }
    }
}
