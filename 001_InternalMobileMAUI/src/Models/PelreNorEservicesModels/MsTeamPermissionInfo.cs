/*
 * Records the reasons for an MsTeam permission request, linked to its parent ServicesUsersRequest
 * by RequestId.
 */
using System;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    [Serializable]
    public partial class MsTeamPermissionInfo
    {
        public int RequestId { internal  get; set; }
        public string RequestReasons { internal  get; set; }

        public virtual ServicesUsersRequest ServicesUsersRequest { internal  get; set; }
    }
}
