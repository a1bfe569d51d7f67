/*
 * Holds an employee's job description with up to six task lines, plus the employee's name, code,
 * department and job title. It references no other model.
 */
using System;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    [Serializable]
    public partial class JobDescriptionInfo
    {
        public int Id { internal  get; set; }
        public string JobDescription { internal  get; set; }
        /// <summary>
        /// The tasks are six fixed properties rather than a list, so a seventh task needs a new
        /// member.
        /// </summary>
        public string JobTask1 { internal  get; set; }
        public string JobTask2 { internal  get; set; }
        public string JobTask3 { internal  get; set; }
        public string JobTask4 { internal  get; set; }
        public string JobTask5 { internal  get; set; }
        public string JobTask6 { internal  get; set; }
        public string EmployeeName { internal  get; set; }
        public string DepartmentName { internal  get; set; }
        public string JobTitle { internal  get; set; }
        public string EmployeeCode { internal  get; set; }
    }
}
