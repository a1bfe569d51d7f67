/*
 * Carries one employee's task figures for a search report: an id, a name, pending and finished
 * counts and the pending request numbers, each assigned through a setter-only property.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public class EmployeeTasksSearchReport
    {
        private string empPvId;
        private string employeeName;
        private int pendingTasksCount;
        private int finishedTasksCount;
        private System.Collections.Generic.List<string> pendingRequestsNumbers;

        public string EmpPVId
        {
            set => empPvId = value;
        }
        
        public string EmployeeName
        {
            set => employeeName = value;
        }
        
        public int PendingTasksCount
        {
            set => pendingTasksCount = value;
        }
        
        public int FinishedTasksCount
        {
            set => finishedTasksCount = value;
        }
        
        /// <summary>
        /// The list is stored by reference, so later changes the caller makes to the same list are
        /// seen through this field.
        /// </summary>
        public System.Collections.Generic.List<string> PendingRequestsNumbers
        {
            set => pendingRequestsNumbers = value;
        }
    }
}
