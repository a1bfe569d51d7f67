/*
 * Carries one device record: the user and app it belongs to, its name, token, location and OS, its
 * login and logout times, and whether notifications are allowed.
 */
using System;
using InternalMobileMAUI;
using InternalMobileMAUI.Enums;
using Newtonsoft.Json;

namespace InternalMobileMAUI.Models.Notification

{
    public class DeviceInfoModel
    {

        
             public string? ID { get; set; }
   
        public string? UserName { get; set; }

   
        public int? UserID { get; set; }


        public int AppID { get; set; }


   
        public string? Device_ID_UDID { get; set; }


        public string? DeviceName { get; set; }


        public string? Token { get; set; }


        public string? Location { get; set; }

        public Device_OS OS { get; set; }


        public DateTime? LoginTime { get; set; }


        public DateTime? LogoutTime { get; set; }


        public int? PeriodToAutoLogout { get; set; }


        /// <summary>
        /// CreatedAt is not nullable, unlike the login and logout times, so when unset it reads as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime CreatedAt { get; set; }


        public bool AllowNotification { get; set; }


    }

}
