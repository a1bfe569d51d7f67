/*
 * Holds one performance evaluation entry for a request: text Data tagged by DataTypeId, an
 * IsDeleted flag, and a navigation property to the parent ServicesUsersRequest.
 */
using System;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    [Serializable]
    public partial class PerformanceEvaluationData
    {
        public int ID { internal  get; set; }
        public int RequestId { internal  get; set; }
        public string Data { internal  get; set; }
        public int DataTypeId { internal  get; set; }
        public bool IsDeleted { internal  get; set; }

        public virtual ServicesUsersRequest ServicesUsersRequest { internal  get; set; }
    }
}
