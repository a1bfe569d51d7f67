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
    }
}
