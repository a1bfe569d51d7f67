/*
 * Holds one goal recorded against a request: a description, a target with its measurement unit, a
 * completion percentage, and a reference back to the request.
 */
using System;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    [Serializable]
    public class PerformCharterGoal
    {
        #region Properties
        public int GoalID { get; set; }
        public string GoalDesc { get; set; }
        /// <summary>
        /// A plain int with no range check, so values outside 0 to 100 are stored as given.
        /// </summary>
        public int CompeletionPercentage { get; set; }
        public int Target { get; set; }
        public int RequestID { get; set; }
        public string MeasurementUnit { get; set; }
        #endregion

        #region Relations
        public virtual ServicesUsersRequest ServicesUsersRequest { get; set; }
        #endregion
    }

}
