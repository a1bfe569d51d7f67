/*
 * Pairs a message text with the code record it carries, which holds the app, service, mobile
 * number, code, declared code size and creation time.
 */
using System;
using InternalMobileMAUI;

namespace InternalMobileMAUI.Models.Notification

{
    public class OTPMessage
    {
        public string Message { get; set; }
        public OTP OTP { get; set; }
    }
    public class OTP
    {
        public string App { get; set; }
        public string Service { get; set; }
        public string MobileNum { get; set; }
        public string Code { get; set; }
        public int CodeSize { get; set; }
        public DateTime CreatedTime { get; set; }
    }
}
