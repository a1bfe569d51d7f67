/*
 * Connects a request to one qualification and the weight it carries for that request, with
 * references to both sides.
 */
using System;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    [Serializable]
    public class PerformCharterRequestQualification
    {
        #region Properties
        public int RequestID { get; set; }
        public int ID { get; set; }
        /// <summary>
        /// Both the qualification and its weight are nullable, so a row can exist before either is
        /// chosen.
        /// </summary>
        public Nullable<int> QualificationID { get; set; }
        public Nullable<int> QualificationWieght { get; set; }
        #endregion
        #region Relations
        public virtual PerformCharterQualificationsLookup PerformCharterQualificationsLookup { get; set; }
        public virtual ServicesUsersRequest ServicesUsersRequest { get; set; }
        #endregion
    }

}
