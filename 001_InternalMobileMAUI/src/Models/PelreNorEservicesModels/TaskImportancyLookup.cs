using System;
using System.Collections.Generic;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    using System;
    using System.Collections.Generic;
    
    [Serializable]
    public class TaskImportancyLookup
    {
        public int ImportancyID { get; set; }
        /// <summary>
        /// This Importancy is text, while TaskEntity.Importancy is an int; don't mix the two.
        /// </summary>
        public string Importancy { get; set; }
        public bool isDeleted { get; set; }
    
        public virtual ICollection<TaskEntity> Tasks { get; set; }
    }
}
