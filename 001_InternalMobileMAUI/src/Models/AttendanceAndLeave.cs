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
        public AttendanceAndLeaveFPData Data0
        {
            get
            {
                var ord = Newtonsoft.Json.JsonConvert.DeserializeObject<AttendanceAndLeaveFPData>(data);
                return ord;
            }
        }
        public int Count { set => count = value; }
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
    }
}
