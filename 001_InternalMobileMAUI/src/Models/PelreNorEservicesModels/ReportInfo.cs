/*
 * Flat set of values for one certificate report: contractor and branch names, the certificate
 * period as DateTime values, staff and absence counts as decimals, a percentage in words and two
 * manager names.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels

{

    public class ReportInfo

    {



        public string Contractorname { get; set; }

        public string Branchname { get; set; }

        public System.DateTime Certificatestartdate { get; set; }

        public System.DateTime Certificateenddate { get; set; }

        public decimal Workernumber { get; set; }

        public decimal Workerabsentnumber { get; set; }

        public decimal Technicannumber { get; set; }

        public decimal Technicansabsentnumber { get; set; }

        public decimal Supervisornumber { get; set; }

        public decimal Supervisorabsentnumber { get; set; }

        /// <summary>
        /// The percentage is kept only as text, and the class has no numeric form of it.
        /// </summary>
        public string Persentageinwords { get; set; }

        public string Managername { get; set; }

        public string Firstmanager { get; set; }



    }

}
