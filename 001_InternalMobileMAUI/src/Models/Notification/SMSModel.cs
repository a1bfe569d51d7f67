/*
 * Describes one text message, with its recipient numbers and body, ids, and flags and dates for
 * scheduling and sending; it holds no logic.
 */
using System;
using InternalMobileMAUI;

namespace InternalMobileMAUI.Models.Notification

{
    public class SMSModel
    {

        public string[] PhoneNumbers { get; set; }
        public string Body { get; set; }


        public Guid ID { get; set; }


        public int ApplicationID { get; set; }


        public int PublisherID { get; set; }


        public DateTime Created { get; set; }


        /// <summary>
        /// Modified and ScheduledDate are nullable, so null means unset; Created is not.
        /// </summary>
        public DateTime? Modified { get; set; }


        public DateTime? ScheduledDate { get; set; }


        public int? TopicID { get; set; }


        public bool IsCretical { get; set; }


        public bool IsSensetive { get; set; }


        public bool IsSent { get; set; }
    }

}
