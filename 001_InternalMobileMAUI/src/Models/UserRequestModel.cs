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
    }
}
