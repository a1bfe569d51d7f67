/*
 * Sends attendance and leave calls to the server through RestClient and returns what comes back.
 * The AddAsync, GetAsync, AttendanceAndLeaveFP and Attendance methods pass the ResultMessage on
 * unchanged. AddUserAttendance and GetAllAttendances unwrap the payload and give null when there
 * is none.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using InternalMobileMAUI.Helpers;
using InternalMobileMAUI.Models;

namespace InternalMobileMAUI.Services
{
    public class AttendanceAndLeaveFPSrvc:IAttendanceAndLeaveFPSrvc
    {
        public AttendanceAndLeaveFPSrvc()
        {
           
        }

        /// <summary>
        /// Records an attendance (action true) or a leave (false) transaction.
        /// </summary>
        public async Task<ResultMessage<AttendanceAndLeaveFP>> AddAsync(bool action)
        {
            // The action flag is formatted into the route as "True" or "False", and no body is
            // posted.
            return await RestClient<AttendanceAndLeaveFP>.Post(string.Format(ApiRoutes.AttendanceAndLeave.Add, action), null);
        }

        public async Task<ResultMessage<AttendanceAndLeaveFP>> GetAsync()
        {
            return await RestClient<AttendanceAndLeaveFP>.Get(ApiRoutes.AttendanceAndLeave.Get);
        }

        public async Task<GenericResponse<UserAttendance>> AddUserAttendance(UserAttendance userAttendance)
        {
            var response = await RestClient<GenericResponse<UserAttendance>>.Post(ApiRoutes.User.AddUserAttendance, userAttendance);
            // Gives null when there is no response, and the wrapper's own status is not checked.
            return response?.Item;
        }

        public async Task<List<UserAttendance>> GetAllAttendances(string userpv)
        {
            var response = await RestClient<List<UserAttendance>>.Get(string.Format(ApiRoutes.User.GetAllAttendances, userpv));
            // A failed status or a missing response gives null rather than an empty list.
            if (response?.IsSuccessStatusCode == true)
                return response.Item;
            else
                return null;
        }

        public async Task<ResultMessage<AttendanceAndLeaveFP>> AttendanceAndLeaveFP(AttendanceAndLeaveFPRequest request)
        {
            // Uses the same route as AddAsync, with request.IsIn filling its flag, and the request
            // is also posted as the body.
            return await RestClient<AttendanceAndLeaveFP>.Post(string.Format(ApiRoutes.AttendanceAndLeave.Add, request.IsIn), request);
        }

        public async Task<ResultMessage<AttendanceAndLeaveFP>> Attendance(string userToken)
        {
            // Reads the same record as GetAsync.
            return await GetAsync();
        }
    }
}
