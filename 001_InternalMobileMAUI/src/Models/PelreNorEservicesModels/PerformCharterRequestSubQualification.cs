/*
 * Records the score a request received for one sub-qualification, keeping the parent
 * qualification's ID alongside the sub-qualification's ID, with references to both lookups and the
 * request.
 */
using System;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    [Serializable]
    public class PerformCharterRequestSubQualification
    {
        #region Properties
        /// <summary>
        /// Only ID and Score are non-nullable, so a row may be created before its request or
        /// qualification is known.
        /// </summary>
        public Nullable<int> RequestID { get; set; }
        public Nullable<int> QualificationID { get; set; }
        public Nullable<int> SubQualificationID { get; set; }
        public int ID { get; set; }
        public int Score { get; set; }
        #endregion
        #region Relations
        public virtual PerformCharterQualificationsLookup PerformCharterQualificationsLookup { get; set; }
        public virtual PerformCharterSubQualificationLookup PerformCharterSubQualificationLookup { get; set; }
        public virtual ServicesUsersRequest ServicesUsersRequest { get; set; }
        #endregion
    }

}
