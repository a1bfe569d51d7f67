/*
 * Defines one sub-qualification under a parent qualification and collects the request scores given
 * for it. The reference to the parent, and the parent's collection of sub-qualifications, form a
 * two-way link.
 */
using System;
using System.Collections.Generic;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    [Serializable]
    public class PerformCharterSubQualificationLookup
    {
        #region Fields and constructor
        public PerformCharterSubQualificationLookup()
        {
            this.PerformCharterRequestSubQualifications = new HashSet<PerformCharterRequestSubQualification>();
        }
        #endregion
        #region Properties
        public int SubQualificationID { get; set; }
        public string SubQulificationDesc { get; set; }
        public bool isDeleted { get; set; }
        /// <summary>
        /// Non-nullable here, unlike the nullable QualificationID on the request score rows.
        /// </summary>
        public int QualificationID { get; set; }
        #endregion
        #region Relations
        /// <summary>
        /// Its ID is expected to match QualificationID above.
        /// </summary>
        public virtual PerformCharterQualificationsLookup PerformCharterQualificationsLookup { get; set; }
        public virtual ICollection<PerformCharterRequestSubQualification> PerformCharterRequestSubQualifications { get; set; }
        #endregion
    }

}
