/*
 * Stores per-request header data: the request's owner and the year it belongs to, keyed by its own
 * ID, with a reference to the request.
 */
using System;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    [Serializable]
    public class PerformCharterRequestsData
    {
        #region Properties
        public int ID { get; set; }
        public int RequestID { get; set; }
        public string RequestOwner { get; set; }
        public int RequestYear { get; set; }
        #endregion
        #region Relations
        public virtual ServicesUsersRequest ServicesUsersRequest { get; set; }
        #endregion
    }

}
