using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using InternalMobileMAUI.Models;

namespace InternalMobileMAUI.Services
{
    public class AttendanceAndLeaveFPSrvc:IAttendanceAndLeaveFPSrvc
    {
        public AttendanceAndLeaveFPSrvc()
        {
           
        }

        /// <summary>
        /// The action flag is not read; this always returns what GetLastAttendance returns.
        /// </summary>
        public async Task<ResultMessage<AttendanceAndLeaveFP>> GetUserAttDataAsync(bool action)
        {
           var response = await GetLastAttendance();
            return response;
        }

        public async Task<ResultMessage<AttendanceAndLeaveFP>> GetLastAttendance()
        {
            var response = await BaseService.GetHttpClientAsSecondClient().GetApiObjectSecond<ResultMessage<AttendanceAndLeaveFP>>($"api/attendance/getLastAttendtolfp");
            return response;
        }

        public async Task<GenericResponse<UserAttendance>> Save(UserAttendance userAttendance)
        {
            var response = await BaseService.GetHttpClientAsSecondClient().PostApiObjectSecond<GenericResponse<UserAttendance>>("api/attendance", userAttendance);
            // Hands back the wrapper's Item, so the caller receives the GenericResponse from the
            // body and not the transport result.
            return response.Item;
        }

        public async Task<List<UserAttendance>> GetByUserPv(string userpv)
        {
            var response = await BaseService.GetHttpClientAsSecondClient()
                .GetApiObjectSecond<ResultMessage<List<UserAttendance>>>($"api/attendance/getByUserPv?userpv={userpv}");
            // A failed status gives null rather than an empty list, so callers must handle both.
            if (response.IsSuccessStatusCode)
                return response.Item;
            else
                return null;
        }
    }
}
