/*
 * Holds one employee information request as plain settable data: request and creator identifiers,
 * an HR approval flag, a nested UserInfo, lists of SocialMediaAddress, Qualifications and
 * Attachment entries, and photo and workflow strings. No logic runs here, and values are only
 * stored and read.
 */
using System.Collections.Generic;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public class EmpInfoModel
    {
        private string? _requestNumber;
        public string? requestNumber { get; set; }

        private string? _createdByPvID;
        public string? createdByPvID { get; set; }

        private bool _needsHRApproval;
        public bool needsHRApproval { get; set; }

        private UserInfo? _userInfo;
        public UserInfo? userInfo { get; set; }

        private List<SocialMediaAddress>? _socialMediaAddresses;
        /// <summary>
        /// The three list properties have no initializer, so they are null until something assigns
        /// them.
        /// </summary>
        public List<SocialMediaAddress> socialMediaAddresses { get; set; }

        private List<Qualifications>? _qualifications;
        public List<Qualifications> qualifications { get; set; }

        private List<Attachment>? _attachments;
        public List<Attachment> attachments { get; set; }

        private string? _personalPhoto;
        public string? personalPhoto { get; set; }

        private string? _wfInstanceId;
        public string? wfInstanceId { get; set; }
    }
}
