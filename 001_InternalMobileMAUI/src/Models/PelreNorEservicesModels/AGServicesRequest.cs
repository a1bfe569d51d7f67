/*
 * Holds one AG service request: its number, service type, a MetaData string and an optional
 * delivery level, tied by RequestId and UserId to a ServicesUsersRequest.
 */
#nullable disable
using Newtonsoft.Json;
namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    [Serializable()]
    public class AGServicesRequest
    {
        public int RequestId { get; set; }
        public string AGRequestNo { get; set; }
        public int AGServiceType { get; set; }
        public string MetaData { get; set; }
        public int? DeliverylevelId { get; set; }
        public string UserId { get; set; }
        /// <summary>
        /// Both navigation properties start out null.
        /// </summary>
        public virtual ServicesUsersRequest ServicesUsersRequest { get; set; } = null!;
        public virtual DeliverylevelLookup DeliverylevelLookup { get; set; } = null!;
    }
}
