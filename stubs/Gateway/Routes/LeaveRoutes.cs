// Stand-in for the organisation's back-end gateway: leaves (permissions for hours, ApiRoutes.Leave).
using Newtonsoft.Json.Linq;
using static Gateway.Routes.WorkflowRequests;

namespace Gateway.Routes
{
    /// <summary>
    /// An employee asks for a leave of some hours: it starts on a date and time and ends at the
    /// to-date and to-time when given, else at the end of the working day (Lookups.LeaveWorkday);
    /// it must end after it starts, fall in the allowed dates (the last 7 days and the next 30) and
    /// keep the month's leaves within Lookups.LeaveHoursPerMonth. The direct manager approves or
    /// rejects it with notes.
    /// </summary>
    public static class LeaveRoutes
    {
        private const string Code = "Leave";

        /// <summary>Maps the routes on the authorized group.</summary>
        public static void Map(RouteGroupBuilder group, GatewayState state)
        {
            group.MapGet("Leave/getLeavesTypes", () => GatewayServer.Reply(state.Lookups["LeaveTypes"]
                .Select(t => new JObject { ["LeaveTypeID"] = t["LeaveType"], ["LeaveTypeDescription"] = t["LeaveTypeName"] }).ToList()));

            group.MapGet("Leave/getAllowedDates", () => GatewayServer.Reply(new[]
            {
                new JObject { ["StartDate"] = DateTime.Today.AddDays(-7).ToString("yyyy-MM-dd"), ["EndDate"] = DateTime.Today.AddDays(30).ToString("yyyy-MM-dd"), ["ExceptionFlag"] = "N" }
            }));

            group.MapPost("Leave/addLeave", async (HttpContext context) =>
            {
                var leave = await GatewayServer.Body<JObject>(context.Request) ?? new JObject();
                var user = context.Caller();
                lock (state)
                {
                    var id = (int?)leave["LeaveRequestID"] ?? 0;
                    var request = id > 0 ? Find(state, id.ToString()) : null;
                    if (request != null && ((string)request["RequestedByPvID"] != user.Code || (int)request["StatusId"] != Draft))
                        return GatewayServer.Reply(null, 400, $"Leave request {id} cannot be changed.");
                    if (Check(state, user, leave, request) is { } refusal)
                        return GatewayServer.Reply(null, 400, refusal);
                    if (request == null)
                        request = Add(state, user, Code, "Leave", Pending);
                    else
                        SetStatus(state, request, Pending);
                    Fill(state, request, leave);
                    if (state.Find(user.Director1ID) is { } manager)
                        Notify(state, manager.Code, request, $"{user.FullName} asks for a leave of {request["Hours"]} h on {(DateTime)request["FromDate"]:yyyy-MM-dd}.");
                    return GatewayServer.Reply(new JObject
                    {
                        ["Message"] = $"Your leave request {request["RequestId"]} for {request["Hours"]} h was sent to your manager.",
                        ["isSuccess"] = true,
                        ["recId"] = request["RequestId"],
                        ["Id"] = request["RequestId"],
                        ["RequestId"] = request["RequestId"],
                    });
                }
            });

            group.MapGet("Leave/GetLeaveDetails", (HttpContext context, string requestNumber) =>
            {
                lock (state)
                {
                    var request = Find(state, requestNumber);
                    if (request == null || (string)request["ServiceCode"] != Code)
                        return GatewayServer.Reply(null, 404, $"No leave request {requestNumber}.");
                    return GatewayServer.Reply(new JObject
                    {
                        ["CreatedByPVID"] = request["RequestedByPvID"],
                        ["LeaveTypeDescription"] = request["LeaveTypeDescription"],
                        ["leaveTypeID"] = request["LeaveTypeID"],
                        ["ApplyDate"] = request["RequestDate"],
                        ["FromDate"] = request["FromDate"],
                        ["ToDate"] = request["ToDate"],
                        ["FromTime"] = request["FromTime"],
                        ["ToTime"] = request["ToTime"],
                        ["Notes"] = request["Notes"],
                        ["ApprovalStatus"] = request["Status"],
                        ["Msg"] = request["ManagerNotes"] is { Type: JTokenType.String } notes ? $"{request["Status"]} by {request["DecidedByName"]}: {notes}" : null,
                    });
                }
            });

            group.MapPost("Leave/doApprovalAction", async (HttpContext context) =>
            {
                var data = await GatewayServer.Body<JObject>(context.Request);
                var user = context.Caller();
                lock (state)
                {
                    var request = Find(state, (string)data?["WfId"]);
                    if (request == null || (string)request["ServiceCode"] != Code || !WaitsFor(request, user))
                        return GatewayServer.Reply(null, 403, "This leave request is not waiting for your decision.");
                    var approve = string.Equals((string)data["WfState"], "approve", StringComparison.OrdinalIgnoreCase);
                    SetStatus(state, request, approve ? Approved : Rejected);
                    request["ManagerNotes"] = (string)data["UserActionNotes"] ?? "";
                    request["DecidedByName"] = user.FullName;
                    Notify(state, (string)request["RequestedByPvID"], request, $"Your leave request was {request["Status"]?.ToString().ToLowerInvariant()}: {request["ManagerNotes"]}");
                    return GatewayServer.Reply("OK", 200, $"The leave request was {request["Status"]?.ToString().ToLowerInvariant()}.");
                }
            });

            group.MapGet("Leave/continueDraftLeaveRequest", (HttpContext context, string requestViewableNumber, int leaveType, string leaveStartDateString) =>
            {
                var user = context.Caller();
                lock (state)
                {
                    var request = Find(state, requestViewableNumber);
                    if (request == null || (string)request["RequestedByPvID"] != user.Code || (int)request["StatusId"] != Draft)
                        return GatewayServer.Reply(null, 404, $"You have no draft leave request {requestViewableNumber}.");
                    var leave = new JObject
                    {
                        ["Kind"] = leaveType.ToString(),
                        ["LeaveStartDate"] = DateTime.TryParse(leaveStartDateString, out var start) ? start : request["FromDate"],
                        ["TimeFrom"] = request["FromTime"],
                        ["Notes"] = request["Notes"],
                    };
                    if (Check(state, user, leave, request) is { } refusal)
                        return GatewayServer.Reply(null, 400, refusal);
                    Fill(state, request, leave);
                    SetStatus(state, request, Pending);
                    return GatewayServer.Reply("OK", 200, $"Your leave request {requestViewableNumber} was sent to your manager.");
                }
            });

            group.MapGet("Leave/cancelLeaveRequest", (HttpContext context, string requestViewableNumber) =>
            {
                var user = context.Caller();
                lock (state)
                {
                    var request = Find(state, requestViewableNumber);
                    if (request == null || (string)request["RequestedByPvID"] != user.Code || (int)request["StatusId"] is not (Draft or Pending))
                        return GatewayServer.Reply(null, 404, $"You have no open leave request {requestViewableNumber}.");
                    SetStatus(state, request, Cancelled);
                    return GatewayServer.Reply("OK", 200, $"Your leave request {requestViewableNumber} was cancelled.");
                }
            });

            group.MapGet("Leave/getLeavesCountsThatExceed7DaysAgo", (string empPVID) =>
            {
                lock (state)
                    return GatewayServer.Reply(state.Requests.Count(r => (string)r["ServiceCode"] == Code && (string)r["RequestedByPvID"] == empPVID
                        && (int)r["StatusId"] == Pending && (DateTime)r["RequestDate"] < DateTime.Now.AddDays(-7)));
            });
        }

        /// <summary>The leave's start and end, as the request asks them.</summary>
        private static (DateTime Start, DateTime End) Period(GatewayState state, JObject leave)
        {
            var day = (DateTime?)leave["LeaveStartDate"] ?? default;
            var start = day.Date + TimeSpan.Parse((string)leave["TimeFrom"] ?? "0:00");
            var endDay = (DateTime?)leave["LeaveEndDate"] is { Year: > 1 } to ? to.Date : day.Date;
            var end = endDay + ((string)leave["TimeTo"] is { } timeTo ? TimeSpan.Parse(timeTo) : TimeSpan.Parse((string)state.Lookups["LeaveWorkday"]["End"]));
            return (start, end);
        }

        /// <summary>Why the leave is refused, or null.</summary>
        private static string Check(GatewayState state, Employee user, JObject leave, JObject request)
        {
            if (!int.TryParse((string)leave["Kind"], out var kind) || !state.Lookups["LeaveTypes"].Any(t => (int)t["LeaveType"] == kind))
                return "Choose the leave type.";
            var day = (DateTime?)leave["LeaveStartDate"] ?? default;
            if (day.Date < DateTime.Today.AddDays(-7) || day.Date > DateTime.Today.AddDays(30))
                return "The leave's date must be within the last 7 days or the next 30.";
            if (leave["TimeFrom"] is not { Type: JTokenType.String })
                return "Choose the time the leave starts.";
            var (start, end) = Period(state, leave);
            if (end <= start)
                return $"The leave ends ({end:yyyy-MM-dd HH:mm}) before it starts ({start:yyyy-MM-dd HH:mm}).";
            var limit = (double)state.Lookups["LeaveHoursPerMonth"];
            var taken = state.Requests.Where(r => r != request && (string)r["ServiceCode"] == Code && (string)r["RequestedByPvID"] == user.Code
                    && (int)r["StatusId"] is Pending or Approved && (DateTime?)r["FromDate"] is { } from && from.Year == start.Year && from.Month == start.Month)
                .Sum(r => (double?)r["Hours"] ?? 0);
            if (taken + (end - start).TotalHours > limit)
                return $"A leave of {(end - start).TotalHours:0.##} h is more than the {limit - taken:0.##} h left of the {limit:0.##} h allowed a month.";
            return null;
        }

        /// <summary>Writes the leave's fields into the request.</summary>
        private static void Fill(GatewayState state, JObject request, JObject leave)
        {
            var (start, end) = Period(state, leave);
            var type = state.Lookups["LeaveTypes"].First(t => (string)t["LeaveType"] == (string)leave["Kind"]);
            request["LeaveTypeID"] = type["LeaveType"];
            request["LeaveTypeDescription"] = type["LeaveTypeName"];
            request["FromDate"] = start.Date;
            request["ToDate"] = end.Date;
            request["FromTime"] = start.TimeOfDay.ToString(@"hh\:mm\:ss");
            request["ToTime"] = end.TimeOfDay.ToString(@"hh\:mm\:ss");
            request["Hours"] = Math.Round((end - start).TotalHours, 2);
            request["Notes"] = leave["Notes"];
            request["CancelNotes"] = leave["CancelNotes"];
        }
    }
}
