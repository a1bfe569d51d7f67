/*
 * Notification record tying a task to a user, named by UserPVID, and to a task status, with
 * navigation properties to both rows.
 */
using System;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    using System;

    [Serializable]
    public class TaskNotifcation
    {
        public int TaskNotificationID { get; set; }
        public int TaskID { get; set; }
        public string UserPVID { get; set; }
        public int TaskStatusID { get; set; }


        public virtual TaskEntity Task { get; set; }
        public virtual TaskStatusLookup TaskStatusLookup { get; set; }
    }
}
