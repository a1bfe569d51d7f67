/*
 * Plain mutable header for a contract certificate: its id, linked Zentelin document, period bounds
 * as strings, and creator and creation time.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels

{

    public class ContractCertificate

    {

        public int ContractCertificateID { get; set; }

        public long ZentelinDocumentID { get; set; }

        public string CertificateStartDate { get; set; }

        public string CertificateEndDate { get; set; }

        public int CreatedBy { get; set; }

        public System.DateTime CreatedDate { get; set; }

        /// <summary>
        /// IsPrinted and SupervisedBy are decimals here but ints in BranchCertificate.
        /// </summary>
        public decimal IsPrinted { get; set; }

        public decimal SupervisedBy { get; set; }
    }

}
