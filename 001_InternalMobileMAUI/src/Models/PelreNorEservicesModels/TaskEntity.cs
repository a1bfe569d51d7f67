/*
 * Holds one task: its category, subcategory, importancy, status and request ids, planned and
 * actual dates, and assignment users, with navigation properties to the matching lookup rows, the
 * request, other tasks, log entries and notifications.
 */
using System;
using System.Collections.Generic;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// A task record (named TaskEntity so it does not hide System.Threading.Tasks.Task).
    /// </summary>
    [Serializable]
    public class TaskEntity
    {
        public int TaskID { get; set; }
        public int CategoryID { get; set; }
        public int SubCategoryID { get; set; }
        public string TaskTitle { get; set; }
        public string TaskDesc { get; set; }
        public int Importancy { get; set; }
        /// <summary>
        /// Non-nullable DateTime: an unset date reads as DateTime.MinValue, not null, and so do the
        /// actual dates below.
        /// </summary>
        public System.DateTime StartDate { get; set; }
        public System.DateTime DueDate { get; set; }
        public int Duration { get; set; }
        public string AssignedTo { get; set; }
        public string AssignedBy { get; set; }
        /// <summary>
        /// The only nullable id on the task; every other id reads 0 when unset.
        /// </summary>
        public Nullable<int> ParentTaskID { get; set; }
        public System.DateTime ActualStartDate { get; set; }
        public System.DateTime ActualDueDate { get; set; }
        public int TaskStatusID { get; set; }
        public int RequestID { get; set; }
    
        public virtual ServicesUsersRequest ServicesUsersRequest { get; set; }
        /// <summary>
        /// Task1 and Task2 both point at other TaskEntity rows.
        /// </summary>
        public virtual ICollection<TaskEntity> Task1 { get; set; }
        public virtual TaskEntity Task2 { get; set; }
        public virtual TaskCategoryLookup TaskCategoryLookup { get; set; }
        public virtual TaskImportancyLookup TaskImportancyLookup { get; set; }
        public virtual TaskStatusLookup TaskStatusLookup { get; set; }
        public virtual TaskSubCategoryLookup TaskSubCategoryLookup { get; set; }
        public virtual ICollection<TaskActionLog> TaskActionLogs { get; set; }
        public virtual ICollection<TaskNotifcation> TaskNotifcations { get; set; }
    }
}
