/*
 * Lists one qualification that requests can be scored against. It links to three collections: the
 * request rows that weight it, the sub-qualification scores given under it, and the
 * sub-qualifications defined beneath it. Each of those sub-qualifications points back here, so the
 * object graph contains cycles that any serializer walking it will meet.
 */
using System;
using System.Collections.Generic;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    [Serializable]
    public class PerformCharterQualificationsLookup
    {
        #region Fields and constructor
        /// <summary>
        /// Seeds all three collections as empty sets, so callers can add or enumerate at once
        /// without a null check.
        /// </summary>
        public PerformCharterQualificationsLookup()
        {
            this.PerformCharterRequestQualifications = new HashSet<PerformCharterRequestQualification>();
            this.PerformCharterRequestSubQualifications = new HashSet<PerformCharterRequestSubQualification>();
            this.PerformCharterSubQualificationLookups = new HashSet<PerformCharterSubQualificationLookup>();
        }
        #endregion
        #region Properties
        public int QualificationID { get; set; }
        public string QualificationDesc { get; set; }
        public bool isDeleted { get; set; }
        /// <summary>
        /// Nullable, so a qualification can leave this flag unset as well as true or false.
        /// </summary>
        public Nullable<bool> forManagers { get; set; }
        #endregion
        #region Relations
        public virtual ICollection<PerformCharterRequestQualification> PerformCharterRequestQualifications { get; set; }
        public virtual ICollection<PerformCharterRequestSubQualification> PerformCharterRequestSubQualifications { get; set; }
        public virtual ICollection<PerformCharterSubQualificationLookup> PerformCharterSubQualificationLookups { get; set; }
        #endregion
    }

}
