using InternalMobileMAUI.Models;

namespace InternalMobileMAUI.Services;

public interface IAttendanceAndLeaveFPSrvc
{
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    Task<ResultMessage<AttendanceAndLeaveFP>> AddAsync(bool action);
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    Task<ResultMessage<AttendanceAndLeaveFP>> GetAsync();
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    Task<GenericResponse<UserAttendance>> AddUserAttendance(UserAttendance userAttendance);
    /// <summary>
    /// Returns a bare list rather than a wrapper, so there is no field to carry an error message
    /// with the data.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    Task<List<UserAttendance>> GetAllAttendances(string userpv);
}
