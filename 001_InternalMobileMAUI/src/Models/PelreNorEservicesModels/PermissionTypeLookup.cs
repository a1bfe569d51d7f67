/*
 * Lists one permission type with an enable flag and collects the permission requests that use it.
 */
using System;
using System.Collections.Generic;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    [Serializable]
    public class PermissionTypeLookup
    {
        #region Fields and constructor
        /// <summary>
        /// Starts with an empty set, so adding a request needs no null check.
        /// </summary>
        public PermissionTypeLookup()
        {
            this.PermissionInfoes = new HashSet<PermissionInfo>();
        }
        #endregion
        #region Properties
        public int Id { get; set; }
        public string PermissionType { get; set; }
        public bool Enable { get; set; }
        #endregion
        #region Relations
        public virtual ICollection<PermissionInfo> PermissionInfoes { get; set; }
        #endregion
    }

}
