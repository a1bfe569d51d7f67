/*
 * Ties a permission request to the system and permission type it asks for, along with the reasons
 * given, and references all three.
 */
using System;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    [Serializable]
    public class PermissionInfo
    {
        #region Properties
        /// <summary>
        /// Also the key that links this record to its request.
        /// </summary>
        public int RequestId { get; set; }
        public int SystemId { get; set; }
        public int PermissionTypeId { get; set; }
        public string RequestReasons { get; set; }
        #endregion
        #region Relations
        public virtual PermissionSystemLookup PermissionSystemLookup { get; set; }
        public virtual PermissionTypeLookup PermissionTypeLookup { get; set; }
        public virtual ServicesUsersRequest ServicesUsersRequest { get; set; }
        #endregion
    }

}
