/*
 * Holds one internet permission request's reasons, site URL and internet group, linked to its
 * parent ServicesUsersRequest by RequestId; any assembly can set each property, but only this one
 * can read it.
 */
using System;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    [Serializable]
    public partial class InternetPermissionInfo
    {
        public int RequestId { internal  get; set; }
        public int InternetGroupId { internal get; set; }
        public string RequestReasons { internal get; set; }

        public string SiteUrl { internal  get; set; }

        public virtual InternetGroupLookup InternetGroupLookup { internal get; set; }
        public virtual ServicesUsersRequest ServicesUsersRequest { internal get; set; }
    }

}
