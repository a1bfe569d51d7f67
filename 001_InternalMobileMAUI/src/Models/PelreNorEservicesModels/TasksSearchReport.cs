/*
 * Sums up tasks for a department: its name, pending and finished counts, the per-employee reports
 * and pending request numbers, all assigned through setter-only properties.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public class TasksSearchReport
    {
        private string departmentName;
        private int departmentPendingTasksCount;
        private int departmentFinishedTasksCount;
        private System.Collections.Generic.List<EmployeeTasksSearchReport> deptEmployeesTasks;
        private System.Collections.Generic.List<string> pendingRequestsNumbers;

        public string DepartmentName
        {
            set => departmentName = value;
        }
        
        /// <summary>
        /// Department counts are assigned, not computed; with two employees at 3 and 2 pending,
        /// this holds 5 only if the caller sets it to 5.
        /// </summary>
        public int DepartmentPendingTasksCount
        {
            set => departmentPendingTasksCount = value;
        }
        
        public int DepartmentFinishedTasksCount
        {
            set => departmentFinishedTasksCount = value;
        }
        
        public System.Collections.Generic.List<EmployeeTasksSearchReport> DeptEmployeesTasks
        {
            set => deptEmployeesTasks = value;
        }
        
        public System.Collections.Generic.List<string> PendingRequestsNumbers
        {
            set => pendingRequestsNumbers = value;
        }
    }
}
