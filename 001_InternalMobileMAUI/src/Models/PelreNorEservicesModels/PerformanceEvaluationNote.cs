/*
 * Keeps one note written on a request: who wrote it, when, its text, the stage it belongs to, and
 * a deletion flag.
 */
using System;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    [Serializable]
    public class PerformanceEvaluationNote
    {
        #region Properties
        public int ID { get; set; }
        public int RequestId { get; set; }
        public int CreatedBy { get; set; }
        public string CreatedName { get; set; }
        public System.DateTime CreatedOn { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// A soft-delete marker, so the record stays and readers must filter on it themselves.
        /// </summary>
        public bool IsDeleted { get; set; }
        public string Stage { get; set; }
        #endregion

        #region Relations
        public virtual ServicesUsersRequest ServicesUsersRequest { get; set; }
        #endregion
    }

}
