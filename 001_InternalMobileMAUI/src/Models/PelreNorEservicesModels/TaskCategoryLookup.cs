/*
 * Task category lookup row: an id, a name and an isDeleted flag, together with the tasks filed
 * under that category.
 */
using System;
using System.Collections.Generic;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    using System;
    using System.Collections.Generic;
    
    [Serializable]
    public class TaskCategoryLookup
    {
        public int CategoryID { get; set; }
        public string Category { get; set; }
        public bool isDeleted { get; set; }
    
        public virtual ICollection<TaskEntity> Tasks { get; set; }
    }
}
