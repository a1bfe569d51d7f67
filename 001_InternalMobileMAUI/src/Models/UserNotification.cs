using System;
using System.Globalization;
using Newtonsoft.Json;
using InternalMobileMAUI.Helpers;
using Prism.Mvvm;

namespace InternalMobileMAUI.Models
{
    /// <summary>
    /// Derives from BindableBase, but every setter writes its field directly without SetProperty,
    /// so no PropertyChanged is ever raised.
    /// </summary>
    public class UserNotification : BindableBase

    {
        int? logID;
        /// <summary>
        /// قاعدة بيانات الإشعارت
        /// </summary>
        [JsonProperty("logId")]
        public int? LogId { get => logID; set => logID = value; }

        string? title;
        /// <summary>
        /// قاعدة بيانات الإشعارت
        /// </summary>
        [JsonProperty("title")]
        public string? Title { get => title; set => title = value; }

        public string? HeadTitle
        {
            get
            {
                if (LanguageManager.Instance.CurrentLanguageCode == "ar")
                    return title;

                return Title;
            }
        }

        /// <summary>
        /// The JSON key "message" fills Subject.
        /// </summary>
        string? message;
        /// <summary>
        /// قاعدة بيانات الإشعارت
        /// </summary>
        [JsonProperty("message")]
        public string? Subject { get => message; set => message = value; }

        [JsonProperty("isReaded")]
        bool? isReaded;
        /// <summary>
        /// حالة القراءة
        /// </summary>
        public bool? IsReaded { get => isReaded; set => isReaded = value; }

        DateTime? submittedOn;
        /// <summary>
        /// قاعدة بيانات الإشعارت
        /// </summary>
        [JsonProperty("submittedOn")]
        public DateTime? SubmittedOn { get => submittedOn; set => submittedOn = value; }

        DateTime? readedOn;
        /// <summary>
        /// تاريخ القراءة
        /// </summary>
        [JsonProperty("readedOn")]
        public DateTime? ReadedOn { get => readedOn; set => readedOn = value; }

        /// <summary>
        /// Invariant culture keeps the digits and the Gregorian calendar whatever the device
        /// language is. For example, 5 March 2024 gives "05/03/2024", and a missing SubmittedOn
        /// gives "/-/-/-".
        /// </summary>
        public string? Time { get => SubmittedOn.HasValue ? SubmittedOn.Value.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) : "/-/-/-"; }

        /// <summary>
        /// NtfId is LogId and NtfIsRead is IsReaded; IsBusy is set while the notification is
        /// being changed.
        /// </summary>
        [JsonIgnore]
        public int? NtfId { get => LogId; set => LogId = value; }
        [JsonIgnore]
        public bool? NtfIsRead { get => IsReaded; set => IsReaded = value; }
        [JsonIgnore]
        public bool IsBusy { get; set; }
    }
}
