using System;
using System.Collections.Generic;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    using System;
    using System.Collections.Generic;
    
    [Serializable]
    public class TaskSubCategoryLookup
    {
        public int SubCategoryID { get; set; }
        public string SubCategory { get; set; }
        /// <summary>
        /// A TaskEntity stores CategoryID and SubCategoryID separately; nothing here checks they agree
        /// with this CategoryID.
        /// </summary>
        public int CategoryID { get; set; }
        public bool isDeleted { get; set; }
    
        public virtual ICollection<TaskEntity> Tasks { get; set; }
    }
}
