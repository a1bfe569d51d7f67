/*
 * A serializable service-development request record that ties one RequestId to its category,
 * optional sub-category, audience number, status and users request, and owns its audience links
 * and field history. It holds data only: the id properties and the reference properties are
 * separate auto-properties, so setting one never updates the other.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    [Serializable]
    public class ServicesDevelopmentInfo
    {
        public int RequestId { get; set; }
        public int CategoryID { get; set; }
        public int AudienceNumberId { get; set; }
        public string CurrentStatus { get; set; }
        public string SuggestedMode { get; set; }
        /// <summary>
        /// Version, SubCategoryId, SDRequestStatus and IsReferAttachments are nullable, so null
        /// means "not given", whereas CategoryID and AudienceNumberId default to 0 when unset.
        /// </summary>
        public Nullable<int> Version { get; set; }
        public Nullable<int> SubCategoryId { get; set; }
        public string ServiceLink { get; set; }
        public string ITGuidance { get; set; }
        public string RoutingQuestion { get; set; }
        /// <summary>
        /// SDRequestStatus is an int? id that sits beside the status lookup reference, while
        /// CurrentStatus is a separate free-text string.
        /// </summary>
        public Nullable<int> SDRequestStatus { get; set; }
        public Nullable<bool> IsReferAttachments { get; set; }
        public string ProjectDepartmentComments { get; set; }
    
        public virtual ServicesDevelopmentAudienceNumberLookup ServicesDevelopmentAudienceNumberLookup { get; set; }
        public virtual ICollection<ServicesDevelopmentAudience> ServicesDevelopmentAudiences { get; set; }
        public virtual ServicesDevelopmentCategoryLookup ServicesDevelopmentCategoryLookup { get; set; }
        public virtual ICollection<ServicesDevelopmentFieldHistory> ServicesDevelopmentFieldHistories { get; set; }
        public virtual ServicesDevelopmentRequestStatusLookup ServicesDevelopmentRequestStatusLookup { get; set; }
        public virtual ServicesDevelopmentSubCategoryLookup ServicesDevelopmentSubCategoryLookup { get; set; }
        public virtual ServicesUsersRequest ServicesUsersRequest { get; set; }
    }
}
