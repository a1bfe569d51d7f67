/*
 * Serializable record of a custody transfer request, keyed by RequestId and linked to its shared
 * request. It holds the target employee id, received-side id, code and details, and assets and
 * notes as text.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    [Serializable]
    public class TransferOfCustodyInfo
    {

        public int RequestId { get; set; }
        public int TransferToEmpId { get; set; }



        public int ReceivedId { get; set; }


        public string ReceivedDetails { get; set; }
        public string Assets { get; set; }
        public string Notes { get; set; }
        public string ReceivedSideCode { get; set; }

        public virtual ServicesUsersRequest ServicesUsersRequest { get; set; }
    }
}
