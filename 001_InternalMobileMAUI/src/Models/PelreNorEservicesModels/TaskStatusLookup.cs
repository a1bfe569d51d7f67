/*
 * Task status lookup row with a description and an isDeleted flag; both tasks and task
 * notifications carry a TaskStatusID, so each status holds both collections.
 */
using System;
using System.Collections.Generic;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    using System;
    using System.Collections.Generic;
    
    [Serializable]
    public class TaskStatusLookup
    {
        public int TaskStatusID { get; set; }
        public string StatusDesc { get; set; }
        public bool isDeleted { get; set; }
    
        public virtual ICollection<TaskEntity> Tasks { get; set; }
        public virtual ICollection<TaskNotifcation> TaskNotifcations { get; set; }
    }
}
