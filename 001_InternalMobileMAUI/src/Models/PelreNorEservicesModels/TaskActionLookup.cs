/*
 * Lookup row pairing a task action id with its text, and holding the task action log entries that
 * refer to that action.
 */
using System;
using System.Collections.Generic;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    using System;
    using System.Collections.Generic;
    
    [Serializable]
    public class TaskActionLookup
    {
        public int TaskActionID { get; set; }
        public string TaskAction { get; set; }

        public virtual ICollection<TaskActionLog> TaskActionLogs { get; set; }
    }
}
