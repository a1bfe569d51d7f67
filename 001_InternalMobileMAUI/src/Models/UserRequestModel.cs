using System;
using System.Text.Json.Serialization;

namespace InternalMobileMAUI.Models
{
    /// <summary>
    /// الطلبات الفردية
    /// </summary>
    public class UserRequestModel
    {
        /// <summary>
        /// الطلبات الفردية
        /// </summary>
        public string? ID { get; set; }

        /// <summary>
        /// الطلبات الفردية
        /// </summary>
        public string Title
        {
            // The language check is an exact match on "ar", so "AR" or "ar-SA" take the other
            // branch. Arabic gives RequestDescStr + " رقم #" + RequestId. Other languages give
            // "#1024 Request X" for RequestId "1024" and RequestDescStr "X". A null part joins as
            // an empty string.
            get
            {
                if (LanguageManager.Instance.CurrentLanguageCode == "ar")
                    return RequestDescStr + " رقم #" + RequestId;

                return "#" + RequestId + " Request " + RequestDescStr;
            }
        }

        /// <summary>
        /// رقم الطلب
        /// </summary>
        public string RequestId { get; set; }

        /// <summary>
        /// الطلبات الفردية
        /// </summary>
        public string? ServiceGroupType { get; set; }

        /// <summary>
        /// الطلبات الفردية
        /// </summary>
        public string? ServiceType { get; set; }

        /// <summary>
        /// الطلبات الفردية
        /// </summary>
        public string? ServiceTypeId { get; set; }

        /// <summary>
        /// الطلبات الفردية
        /// </summary>
        public DateTime RequestDate { get; set; }

        /// <summary>
        /// الطلبات الفردية
        /// </summary>
        public string? RequestedBy { get; set; }

        /// <summary>
        /// الطلبات الفردية
        /// </summary>
        public string? RequestedByPvID { get; set; }

        public string RequestDescStr { get; }
        public string RequestDay { get; }
        public string RequestTime { get; }

        string? status;
        /// <summary>
        /// وصف الحالة
        /// </summary>        
        public string? Status { get => status; set => status = value; }

        /// <summary>
        /// StatusId and RequestFinalResult are ints, so an absent value reads as 0. RequestDate
        /// likewise reads as DateTime.MinValue.
        /// </summary>
        int statusId;
        /// <summary>
        /// الطلبات الفردية
        /// </summary>
        public int StatusId { get => statusId; set => statusId = value; }

        /// <summary>
        /// تخزين قيمة حركة الطلب لاستخدامها لاحقا للتوقيع
        /// </summary>
        public string wfInstanceId { get; set; }

        /// <summary>
        /// الطلبات الفردية
        /// </summary>
        public int RequestFinalResult { get; set; }

        public string StatusIcon { get; }
        public string StatusColor { get; }
        public float Opacity { get; }

        #region Task Log
        /// <summary>
        /// Id is ID. The rest is the log the technical-support workflow keeps on the request.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string? Id { get => ID; set => ID = value; }
        public string ServiceCode { get; set; }
        public string EntityId { get; set; }
        /// <summary>
        /// ServiceTypeId as a number.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public int ServiceTypeID { get => ServiceTypeId.ToInt(); set => ServiceTypeId = value.ToString(); }
        public int LogId { get; set; }
        public int IdTransactionTypeDetailsId { get; set; }
        public int RequestTypeCode { get; set; }
        public string ApprovalStatus { get; set; }
        public string LocalTxrStatus { get; set; }
        public string ExternalTxrStatus { get; set; }
        public string Notes { get; set; }
        public DateTime LastUpdate { get; set; }
        public string LastModifiedByIp { get; set; }
        public int LastModifiedByType { get; set; }
        public string LastModifiedBy { get; set; }
        public string LastModifiedByAD { get; set; }
        public string LastModifiedByName { get; set; }
        public bool IsSecurities { get; set; }
        public bool IsTechnicalSupport { get; set; }
        public Guid CreatedByUserTokenId { get; set; }
        public ICollection<Reassignment> Reassignments { get; set; }
        public IEnumerable<TaskHistory> TaskHistories { get; set; }
        #endregion

        #region Zentelin Document
        /// <summary>
        /// A Zentelin document action shown as a request; DocumentId is ID.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string DocumentId { get => ID; set => ID = value; }
        public string actionId { get; set; }
        public string typeId { get; set; }
        public string docNo { get; set; }
        public string docRef { get; set; }
        public string docType { get; set; }
        public string createdDateTime { get; set; }
        public string docInfo { get; set; }
        public string confidentialityDegreeNameEnglish { get; set; }
        public string confidentialityDegreeNameArabic { get; set; }
        public string officialName { get; set; }
        public string officialNameArabic { get; set; }
        public string sourceName { get; set; }
        public string sourceNameA { get; set; }
        public string requestEN { get; set; }
        public string requestA { get; set; }
        public string AssignmentLength { get; set; }
        public string UnitName { get; set; }
        public string UnitNameA { get; set; }
        #endregion
    }
}
