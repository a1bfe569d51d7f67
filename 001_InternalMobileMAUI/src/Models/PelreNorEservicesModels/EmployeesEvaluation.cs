/*
 * Decimal scores for the same eleven cleaning, maintenance, supply, uniform and speed items that
 * BranchCertificate holds as ints, keyed by a certificate id.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels

{

    public class EmployeesEvaluation

    {

        /// <summary>
        /// The id is a decimal here but an int in ContractCertificate, so copying it into that
        /// class needs an explicit cast from decimal to int.
        /// </summary>
        public decimal ContractCertificateID { get; set; }

        public decimal Dailycleaning { get; set; }

        public decimal Weeklycleaning { get; set; }

        public decimal PeriodicCleaning { get; set; }

        public decimal MaintenanceOfElectricity { get; set; }

        public decimal MaintenanceOfCarpentry { get; set; }

        public decimal MaintenanceOfPlumbing { get; set; }

        public decimal MaintenanceOfAirconditioning { get; set; }
        public decimal CompleteCleaningMaterials { get; set; }

        public decimal CompleteToolsAndMaterialInsite { get; set; }

        public decimal CommitmentToUniformClothing { get; set; }
        public decimal SpeedAndEfficiencyOfCleaning { get; set; }

    }

}
