/*
 * Flat view of one service request, holding ids with display names for its group, type and status,
 * plus the requester, dates, duration and workflow fields. Unlike the entity classes, RequestId is
 * a string here.
 */
using System;
using InternalMobileMAUI.Helpers;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public class ServiceRequestModel
    {
        public string RequestId { get; set; }
        public int ServiceGroupTypeId { get; set; }

        public string ServiceGroupType { get; set; }

        public int ServiceTypeId { get; set; }

        public string ServiceType { get; set; }
        public DateTime RequestDate { get; set; }

        public string Status { get; set; }

        public int StatusId { get; set; }

        public string RequestedBy { get; set; }

        public string RequestedByPvID { get; set; }

        public string DetailsPage { get; set; }

        public DateTime? CompletedDate { get; set; }

        public string UserActionNotes { get; set; }
        public int Duration { get; set; }
        public string DurationStatus { get; set; }

        /// <summary>
        /// Read-only, and fetched from the text helper on every read; it does not use Duration or
        /// DurationStatus.
        /// </summary>
        public string DurationStatusText => CommonHelperMethods.GetText(LanguageConstance.MonitoringCenterDuration);
        public int RequestFinalResult { get; set; }

        public string wfInstanceId { get; set; }

        public string WFFileVersionName { get; set; }
    }

}
