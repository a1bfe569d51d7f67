using InternalMobileMAUI.Models;

namespace InternalMobileMAUI.Services;

public interface IAttendanceAndLeaveFPSrvc
{
    Task<ResultMessage<AttendanceAndLeaveFP>> AddAsync(bool action);
    Task<ResultMessage<AttendanceAndLeaveFP>> GetAsync();
    Task<GenericResponse<UserAttendance>> AddUserAttendance(UserAttendance userAttendance);
    /// <summary>
    /// Returns a bare list rather than a wrapper, so there is no field to carry an error message
    /// with the data.
    /// </summary>
    Task<List<UserAttendance>> GetAllAttendances(string userpv);
    /// <summary>
    /// Checks in (request.IsIn) or out at the device's location; the gateway stores it when the
    /// place and time allow it, and answers with the day's record either way.
    /// </summary>
    Task<ResultMessage<AttendanceAndLeaveFP>> AttendanceAndLeaveFP(AttendanceAndLeaveFPRequest request);
    /// <summary>
    /// The day's check-in and check-out of the signed-in user, whose token (userToken) goes on
    /// every request.
    /// </summary>
    Task<ResultMessage<AttendanceAndLeaveFP>> Attendance(string userToken);
}
