/*
 * Lists a system that permission requests can target, with a side code, an enable flag, and the
 * requests pointing at it.
 */
using System;
using System.Collections.Generic;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    [Serializable]
    public class PermissionSystemLookup
    {
        #region Fields and constructor
        /// <summary>
        /// Starts with an empty set, so adding a request needs no null check.
        /// </summary>
        public PermissionSystemLookup()
        {
            this.PermissionInfoes = new HashSet<PermissionInfo>();
        }
        #endregion
        #region Properties
        public int Id { get; set; }
        public string SystemName { get; set; }
        public string SideCode { get; set; }
        public bool Enable { get; set; }
        #endregion
        #region Relations
        public virtual ICollection<PermissionInfo> PermissionInfoes { get; set; }
        #endregion
    }

}
