using System;
using InternalMobileMAUI.Helpers;

namespace InternalMobileMAUI.Models
{
    /// <summary>
    /// User Attendance model
    /// </summary>
    public class UserAttendance
    {
        /// <summary>
        /// CreatedOn, UserPV, FPDiameter and AppVersion are fields; Newtonsoft still serializes
        /// them, bindings do not.
        /// </summary>
        public string CreatedOn;
        public string UserLocation { get; set; }
        public string WorkLocation { get; set; }
        public string UserPV;
        public string DeviceId { get; set; }
        public string Type { get; set; }

        public string FPDiameter;
        public string AppVersion;

        /// <summary>
        /// HoodsetDetail is DeviceId; FirebaseToken and UserToken are the device's push token and
        /// the user's access token.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string HoodsetDetail { get => DeviceId; set => DeviceId = value; }
        public string FirebaseToken { get; set; }
        public string UserToken { get; set; }
    }
}
