/*
 * Plain mutable description of one contract: its year, branch, contractor, staff counts, price and
 * length in months.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels

{
    public class Contract

    {

        public int ContractId { get; set; }

        public int ContractYear { get; set; }

        public string BranchName { get; set; }

        /// <summary>
        /// The start and end dates are ints, unlike the string and DateTime dates in the sibling
        /// models, and nothing here converts them.
        /// </summary>
        public int ContractStartDate { get; set; }

        public int ContractEndDate { get; set; }

        public string ContractorName { get; set; }

        public int WorkerNumber { get; set; }

        public int TechnicanNumber { get; set; }

        public int SupervisorNumber { get; set; }

        public double ContractPrice { get; set; }

        public int ContractPeriodInMonth { get; set; }



    }

}
