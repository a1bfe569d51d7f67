/*
 * Carries the base state of one workflow request: the requester, request and review dates, current
 * state and required permission, next approver, escalation flags, duration, and a free-form Params
 * dictionary; it holds no logic.
 */
using System;
using System.Collections.Generic;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public class WFBaseData
    {
        public string RequesterPVId { get; set; }
        public string RequesterName { get; set; }
        public string RequesterDeptId { get; set; }
        /// <summary>
        /// RequestDate and LastReviewDate are not nullable, so unset values read as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime RequestDate { get; set; }
        public DateTime LastReviewDate { get; set; }
        public Guid WfId { get; set; }
        public string WfState { get; set; }
        public int UserAction { get; set; }
        public string CurrentRequiredPermission { get; set; }
        public string DashBoardStatus { get; set; }
        public string taskActionPage { get; set; }
        public string WfFileVersionName { get; set; }
        public string ServiceRequestID { get; set; }
        public string UserActionNotes { get; set; }
        public string ServiceName { get; set; }
        public string ProcessCode { get; set; }
        public bool IsCompleted { get; set; }
        public string SurrogateInstanceId { get; set; }
        public string CurrentUserPVID { get; set; }
        public string NextApproverID { get; set; }
        /// <summary>
        /// Params is null until set, so readers must check before indexing, and its values are
        /// typed object, so each needs a cast.
        /// </summary>
        public Dictionary<string, object> Params { get; set; }
        public bool EscalationEnabled { get; set; }
        public bool IsEscalated { get; set; }
        public int Duration { get; set; }
        public string DurationStatus { get; set; }
    }
}
