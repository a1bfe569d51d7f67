/*
 * Lists a channel through which requests arrive, with an enable flag, and collects the user
 * requests that came through it.
 */
using System;
using System.Collections.Generic;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    [Serializable]
    public class RequestChannelLookup
    {
        #region Fields and constructor
        public RequestChannelLookup()
        {
            // Starts with an empty set, so adding a request needs no null check.
            this.ServicesUsersRequests = new HashSet<ServicesUsersRequest>();
        }
        #endregion
        #region Properties
        public int ChannelID { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; }
        #endregion
        #region Relations
        public virtual ICollection<ServicesUsersRequest> ServicesUsersRequests { get; set; }
        #endregion
    }

}
