namespace InternalMobileMAUI.Models
{
    public class AttendanceAndLeaveFP
    {

        bool status;
        string errorMsg;
        string data;
        int count;

        public bool Status { set => status = value; }
        public string ErrorMsg { set => errorMsg = value; }
        public string Data { set => data = value; }
        [Newtonsoft.Json.JsonIgnore]
        public AttendanceAndLeaveFPData DayRecord
        {
            get
            {
                // The JSON in Data is parsed again on every read. A null Data gives null, and text
                // that is not valid JSON throws here rather than when Data is set.
                return data == null ? null : Newtonsoft.Json.JsonConvert.DeserializeObject<AttendanceAndLeaveFPData>(data);
            }
        }
        public int Count { set => count = value; }

        /// <summary>
        /// Allow is Status: the place and time allowed the attempt and it was stored.
        /// FingerprintAllow says the employee may use fingerprint attendance.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool Allow => status;
        /// <summary>
        /// This is a plain read-write property, so unlike Status it goes both ways through JSON.
        /// </summary>
        public bool FingerprintAllow { get; set; }
        /// <summary>
        /// The day's record (DayRecord), under the name the attendance page reads.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public AttendanceAndLeaveFPData attendAndLeave => DayRecord;
    }

    /// <summary>
    /// Where the device is when the user checks in (IsIn) or out.
    /// </summary>
    public class AttendanceAndLeaveFPRequest
    {
        public double CurrentLatitude { get; set; }
        public double CurrentLongitude { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public bool IsIn { get; set; } = true;
    }

    public class AttendanceAndLeaveFPData
    {
        string message;

        [Newtonsoft.Json.JsonProperty("msg")]
        public string Message { set => message = value; }
        [Newtonsoft.Json.JsonIgnore]
        public string TimeInMsg
        {
            get
            {
                return message;
            }
        }
        string _in;
        [Newtonsoft.Json.JsonProperty("inTran")]
        public string In { set => _in = value; }
        string _out;
        [Newtonsoft.Json.JsonProperty("outTran")]
        public string Out { set => _out = value; }
        int countIn;
        [Newtonsoft.Json.JsonProperty("countIn")]
        public int CountIn { set => countIn = value; }
        int countOut;
        [Newtonsoft.Json.JsonProperty("countOut")]
        public int CountOut { set => countOut = value; }

        /// <summary>
        /// The day's check-in and check-out (In, Out: HHmm, "0" when none), and whether the check-in
        /// is still open to the user.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string DailtyStartDate => _in;
        [Newtonsoft.Json.JsonIgnore]
        public string DailtyEndDate => _out;
        [Newtonsoft.Json.JsonIgnore]
        public bool Allowed => countIn == 0;
    }
}
