/*
 * Plain mutable record for one department in one period: staff and absence counts, integer scores
 * for cleaning, maintenance and supply items, and links to a contract certificate and a Zentelin
 * document. No member validates or computes anything, so keeping the fields consistent with each
 * other is left to whoever fills them.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels

{

    public class BranchCertificate

    {

        public int Period { get; set; }

        public string Departmentid { get; set; }

        public string DepartmentName { get; set; }

        public int Workernumber { get; set; }

        public int Technicansnumber { get; set; }

        public int Supervisornumber { get; set; }

        public int Workerabsentnumber { get; set; }

        public int Technicansabsentnumber { get; set; }

        public int Supervisorabsentnumber { get; set; }

        public int Dailycleaning { get; set; }

        public int Weeklycleaning { get; set; }

        public int Periodiccleaning { get; set; }

        public int Maintenanceofelectricity { get; set; }

        public int Maintenanceofcarpentry { get; set; }

        public int Maintenanceofplumbing { get; set; }

        public int Maintenanceofairconditioning { get; set; }

        public int Completecleaningmaterials { get; set; }

        public int Completetoolsandmaterialinsi { get; set; }

        public int Commitmenttouniformclothing { get; set; }

        public int Speedandefficiencyofcleaning { get; set; }

        public int Contractcertificateid { get; set; }

        /// <summary>
        /// The period bounds are strings with no parsing, so their format is whatever the producer
        /// supplies.
        /// </summary>
        public string PeriodStartDate { get; set; }

        public string PeriodEndDate { get; set; }

        public int PeriodDays { get; set; }

        public int SupervisedBy { get; set; }



        public long ZentelinDocumentID { get; set; }

        public string ZentelinDocumentName { get; set; }

        /// <summary>
        /// This is an int here, while ContractCertificate declares its IsPrinted as a decimal.
        /// </summary>
        public int IsPrinted { get; set; }

    }

}
