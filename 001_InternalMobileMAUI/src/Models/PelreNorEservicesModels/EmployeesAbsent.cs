/*
 * Absence counts for workers, technicians and supervisors, held as decimals, unlike the int counts
 * in BranchCertificate.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels

{

    public class EmployeesAbsent

    {

        public decimal WorkerAbsentNumber { get; set; }

        public decimal TechnicansAbsentNumber { get; set; }

        public decimal SuperVisorAbsentNumber { get; set; }

    }

}
