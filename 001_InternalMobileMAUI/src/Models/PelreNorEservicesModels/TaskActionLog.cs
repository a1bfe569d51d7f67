using System;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    using System;
    
    [Serializable]
    public class TaskActionLog
    {
        public int ActionLogID { get; set; }
        public int TaskID { get; set; }
        /// <summary>
        /// CreatedBy is a byte array, unlike the string user fields on TaskEntity; compare its contents,
        /// not references.
        /// </summary>
        public byte[] CreatedBy { get; set; }
        public int ActionID { get; set; }
        public System.DateTime CreatedOn { get; set; }
        public string ActionNote { get; set; }

        public virtual TaskEntity Task { get; set; }
        public virtual TaskActionLookup TaskActionLookup { get; set; }
    }
}
