// Stand-in for the organisation's back-end gateway: the Home dashboard (ApiRoutes.User.GetMyRequests,
// ApiRoutes.WorkFlow.GetMyTasks/GetMyTasksCount, ApiRoutes.Moeen): the caller's own requests and the
// requests waiting for the caller, from GatewayState.Requests, and the attendance approvals (Moeen).
using Newtonsoft.Json.Linq;
using static Gateway.Routes.WorkflowRequests;

namespace Gateway.Routes
{
    /// <summary>
    /// Lists are paged (pageCount from 1), newest first; my requests are filtered by ServiceType
    /// (type) and Status (status) when given. An attendance approval is a
    /// PresenceAndLeave (ID, UserId, RequestViewableID, EmployeeName, IsIn, TransactionDate) seeded
    /// from Lookups.PresenceAndLeave; it waits for the employee's direct manager until approved or
    /// refused, and the employee is notified of the decision.
    /// </summary>
    public static class HomeRoutes
    {
        /// <summary>The attendance approvals not yet decided.</summary>
        public static List<JObject> PresenceAndLeave { get; } = [];

        /// <summary>Maps the routes on the authorized group.</summary>
        public static void Map(RouteGroupBuilder group, GatewayState state)
        {
            if (state.Lookups.TryGetValue("PresenceAndLeave", out var seeded))
                PresenceAndLeave.AddRange(seeded.Select(p => (JObject)p.DeepClone()));

            group.MapGet("UserRequest/getMyRequests", (HttpContext context, int? pageCount, int? pageSize, string type, string status) =>
            {
                var user = context.Caller();
                lock (state)
                    return GatewayServer.Reply(Page(state.Requests.Where(r => (string)r["RequestedByPvID"] == user.Code
                        && (type == null || (string)r["ServiceType"] == type) && (status == null || (string)r["Status"] == status)), pageCount, pageSize));
            });

            group.MapGet("WorkFlow/getMyTasks", (HttpContext context, int? pageCount, int? pageSize) =>
            {
                var user = context.Caller();
                lock (state)
                    return GatewayServer.Reply(Page(state.Requests.Where(r => WaitsFor(r, user)), pageCount, pageSize));
            });

            group.MapGet("WorkFlow/getMyTotalTasks", (HttpContext context) =>
            {
                var user = context.Caller();
                lock (state)
                    return GatewayServer.Reply(state.Requests.Count(r => WaitsFor(r, user)));
            });

            group.MapGet("Moeen/PresenceAndLeaveGetAll", (HttpContext context, string deptID) =>
            {
                var user = context.Caller();
                lock (state)
                    return GatewayServer.Reply(PresenceAndLeave.Where(p => Decides(state, user, p)
                        && (string.IsNullOrEmpty(deptID) || Employee(state, p)?.DeptID.ToString() == deptID)).ToList());
            });

            group.MapGet("Moeen/PresenceAndLeaveDoAction", (HttpContext context, long id, bool action) =>
            {
                var user = context.Caller();
                lock (state)
                {
                    var entry = PresenceAndLeave.FirstOrDefault(p => (long)p["ID"] == id);
                    if (entry == null || !Decides(state, user, entry))
                        return GatewayServer.Reply(false, 404, $"No attendance approval {id} waits for you.");
                    PresenceAndLeave.Remove(entry);
                    var about = new JObject { ["ServiceType"] = "Attendance approval", ["RequestId"] = entry["RequestViewableID"], ["ServiceCode"] = "PresenceAndLeave" };
                    Notify(state, Employee(state, entry).Code, about, $"Your {((bool)entry["IsIn"] ? "check-in" : "check-out")} of {entry["TransactionDate"]} was {(action ? "approved" : "refused")} by {user.FullName}.");
                    return GatewayServer.Reply(true, 200, action ? "Approved." : "Refused.");
                }
            });
        }

        /// <summary>One page of the requests, newest first.</summary>
        private static List<JObject> Page(IEnumerable<JObject> requests, int? pageCount, int? pageSize)
        {
            var size = pageSize is > 0 ? pageSize.Value : 5;
            return requests.Reverse().Skip((Math.Max(pageCount ?? 1, 1) - 1) * size).Take(size).ToList();
        }

        private static Employee Employee(GatewayState state, JObject entry) =>
            state.Employees.FirstOrDefault(e => e.UserID == (int)entry["UserId"]);

        /// <summary>Whether the caller, acting as a manager, is the employee's direct manager.</summary>
        private static bool Decides(GatewayState state, Employee user, JObject entry) =>
            Employee(state, entry)?.Director1ID == user.Code && !ProfileRoutes.ActingAsEmployee.Contains(user.Code);
    }
}
