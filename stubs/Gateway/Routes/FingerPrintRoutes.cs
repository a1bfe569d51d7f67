// Stand-in for the organisation's back-end gateway: fingerprint-collection appointments (ApiRoutes.FingerPrint).
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static Gateway.Routes.WorkflowRequests;

namespace Gateway.Routes
{
    /// <summary>
    /// An employee saves an appointment (a draft), sends it to the direct manager or cancels it; the
    /// manager approves or rejects it. The form travels in ServicesRequestMessage.Texts as
    /// "Key:Value" lines (SelectedType: the app's label, "office" in it for the office (1), else home
    /// service (2); FingerprintDateAndTime "date time"; Notes; Count); the date
    /// must lie in one of the allowed ranges: working days (Sunday to Thursday) from tomorrow on, for
    /// three weeks.
    /// </summary>
    public static class FingerPrintRoutes
    {
        private const string Code = "FingerPrint";

        /// <summary>Maps the routes on the authorized group.</summary>
        public static void Map(RouteGroupBuilder group, GatewayState state)
        {
            group.MapGet("FingerPrint/getAllowedDates", () => GatewayServer.Reply(AllowedRanges().Select(r => new JObject
            {
                ["StartDate"] = r.From.ToString("yyyy-MM-dd"),
                ["EndDate"] = r.To.ToString("yyyy-MM-dd"),
                ["ExceptionFlag"] = "N"
            }).ToList()));

            group.MapPost("FingerPrint/Add", async (HttpContext context) =>
            {
                var body = await GatewayServer.Body<JObject>(context.Request);
                var user = context.Caller();
                lock (state)
                {
                    var request = Open(state, user, Draft) ?? Add(state, user, Code, "Fingerprint-collection appointment", Draft);
                    if (Fill(request, body, state, user) is { } refusal)
                        return Refuse(state, request, refusal);
                    return GatewayServer.Reply(Posted(state, request, $"Your appointment for {request["AppointmentDate"]} {request["AppointmentTime"]} is saved; send it to book it."));
                }
            });

            group.MapPost("FingerPrint/SendRequest", async (HttpContext context) =>
            {
                var body = await GatewayServer.Body<JObject>(context.Request);
                var user = context.Caller();
                lock (state)
                {
                    var request = Open(state, user, Draft);
                    if (request == null)
                        return GatewayServer.Reply(null, 404, "You have no saved appointment to send.");
                    if (body?["Texts"] != null && Fill(request, body, state, user) is { } refusal)
                        return GatewayServer.Reply(null, 400, refusal);
                    SetStatus(state, request, Pending);
                    var manager = state.Employees.FirstOrDefault(e => e.UserID == (int)request["ApproverId"]);
                    if (manager != null)
                        Notify(state, manager.Code, request, $"{user.FullName} asks for a fingerprint-collection appointment on {request["AppointmentDate"]}.");
                    return GatewayServer.Reply(Posted(state, request, "Your appointment request was sent to your manager."));
                }
            });

            group.MapPost("FingerPrint/CancelReject", async (HttpContext context) =>
            {
                var body = await GatewayServer.Body<JObject>(context.Request);
                var user = context.Caller();
                lock (state)
                {
                    var request = Find(state, (string)body?["RequestNumber"]) ?? Open(state, user, Draft) ?? Open(state, user, Pending);
                    if (request == null || (string)request["RequestedByPvID"] != user.Code || (int)request["StatusId"] is not (Draft or Pending))
                        return GatewayServer.Reply(null, 404, "You have no open appointment request to cancel.");
                    SetStatus(state, request, Cancelled);
                    request["CancelNotes"] = body?["Notes"];
                    return GatewayServer.Reply("OK", 200, "Your appointment request was cancelled.");
                }
            });

            group.MapPost("FingerPrint/DoAction", Task<IResult> (HttpContext context) => Decide(context, state, false));
            group.MapPost("FingerPrint/DoActionMainManager", Task<IResult> (HttpContext context) => Decide(context, state, true));

            group.MapGet("FingerPrint/GetRequestDetails", (HttpContext context, string requestNumber) =>
            {
                var user = context.Caller();
                lock (state)
                {
                    if (string.IsNullOrEmpty(requestNumber))
                        return GatewayServer.Reply(new JObject { ["Action"] = "save", ["InputValues"] = "" });
                    var request = Find(state, requestNumber);
                    if (request == null || (string)request["ServiceCode"] != Code)
                        return GatewayServer.Reply(null, 404, $"No appointment request {requestNumber}.");
                    var view = (JObject)JArray.Parse((string)request["Inputs"])[0];
                    view["Action"] = (int)request["StatusId"] switch
                    {
                        Draft => "save",
                        Pending => WaitsFor(request, user) ? "approve" : "wait",
                        _ => "",
                    };
                    view["InputValues"] = request["SelectedTypeId"];
                    view["Status"] = request["Status"];
                    view["ManagerComment"] = request["ManagerComment"];
                    return GatewayServer.Reply(view);
                }
            });

            group.MapGet("FingerPrint/CheckifHasDraft", (HttpContext context) =>
            {
                lock (state)
                    return GatewayServer.Reply(Open(state, context.Caller(), Draft) != null);
            });

            group.MapGet("FingerPrint/GetApprovedFingerPrintForRequester", (string createdbypvid) =>
            {
                lock (state)
                    return GatewayServer.Reply((string)state.Requests.LastOrDefault(r => (string)r["ServiceCode"] == Code && (string)r["RequestedByPvID"] == createdbypvid && (int)r["StatusId"] == Approved)?["RequestId"]);
            });
        }

        /// <summary>The allowed ranges: runs of working days (Sunday to Thursday) from tomorrow, for 21 days.</summary>
        public static List<(DateTime From, DateTime To)> AllowedRanges()
        {
            var ranges = new List<(DateTime From, DateTime To)>();
            for (var day = DateTime.Today.AddDays(1); day <= DateTime.Today.AddDays(21); day = day.AddDays(1))
            {
                if (day.DayOfWeek is DayOfWeek.Friday or DayOfWeek.Saturday)
                    continue;
                if (ranges.Count > 0 && ranges[^1].To == day.AddDays(-1))
                    ranges[^1] = (ranges[^1].From, day);
                else
                    ranges.Add((day, day));
            }
            return ranges;
        }

        /// <summary>The employee's latest fingerprint request in that status, or null.</summary>
        private static JObject Open(GatewayState state, Employee user, int statusId) =>
            state.Requests.LastOrDefault(r => (string)r["ServiceCode"] == Code && (string)r["RequestedByPvID"] == user.Code && (int)r["StatusId"] == statusId);

        /// <summary>Reads the form of the message's Texts into the request; the refusal, or null.</summary>
        private static string Fill(JObject request, JObject body, GatewayState state, Employee user)
        {
            var form = ((string)body?["Texts"] ?? "").Split('\n')
                .Select(line => line.Split(':', 2)).Where(kv => kv.Length == 2)
                .ToDictionary(kv => kv[0].Trim(), kv => kv[1].Trim());
            // "date time", or after a save "date time time" (the saved date-time, then the time).
            var when = form.GetValueOrDefault("FingerprintDateAndTime", "").Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (string.IsNullOrEmpty(form.GetValueOrDefault("SelectedType")))
                return "Choose where the fingerprints are collected.";
            if (when.Length < 2 || !DateTime.TryParse(when[0], out var date) || !TimeSpan.TryParse(when[^1], out var time))
                return "Choose the appointment's date and time.";
            if (!AllowedRanges().Any(r => date.Date >= r.From && date.Date <= r.To))
                return $"{date:yyyy-MM-dd} is not an allowed date for fingerprint collection.";
            var count = state.Requests.Count(r => (string)r["ServiceCode"] == Code && (string)r["RequestedByPvID"] == user.Code && (int)r["StatusId"] == Approved);
            request["Title"] = (string)body["Title"];
            request["WorkflowId"] = (string)body["WorkFlow_ID"];
            request["SelectedType"] = form["SelectedType"];
            request["SelectedTypeId"] = form["SelectedType"].Contains("office", StringComparison.OrdinalIgnoreCase) ? "1" : "2";
            request["AppointmentDate"] = date.ToString("yyyy-MM-dd");
            request["AppointmentTime"] = time.ToString(@"hh\:mm");
            request["Notes"] = form.GetValueOrDefault("Notes");
            request["FingerPrintCount"] = count.ToString();
            request["Inputs"] = new JArray(new JObject
            {
                ["Count"] = (count + 1).ToString(),
                ["Date"] = request["AppointmentDate"],
                ["FingerPrintType"] = form["SelectedType"],
                ["FingerPrintTime"] = time.ToString(@"hh\:mm\:ss"),
                ["Notes"] = request["Notes"],
            }).ToString(Formatting.None);
            return null;
        }

        /// <summary>Drops a draft the refused form just made, and answers the refusal.</summary>
        private static IResult Refuse(GatewayState state, JObject request, string refusal)
        {
            if (request["AppointmentDate"] == null)
                state.Requests.Remove(request);
            return GatewayServer.Reply(null, 400, refusal);
        }

        /// <summary>The PostResult of a save or send.</summary>
        private static JObject Posted(GatewayState state, JObject request, string message) => new()
        {
            ["Message"] = message,
            ["isSuccess"] = true,
            ["recId"] = request["RequestId"],
            ["Id"] = request["RequestId"],
            ["RequestId"] = request["RequestId"],
            ["RequestCode"] = request["RequestId"],
            ["ApprovalDate"] = $"{request["AppointmentDate"]} {request["AppointmentTime"]}",
            ["FingerPrintCount"] = request["FingerPrintCount"],
        };

        /// <summary>The manager's approval or rejection ("approve" in ApprovedSalary approves).</summary>
        private static async Task<IResult> Decide(HttpContext context, GatewayState state, bool mainManager)
        {
            var body = await GatewayServer.Body<JObject>(context.Request);
            var user = context.Caller();
            lock (state)
            {
                var request = Find(state, (string)body?["RequestNumber"]);
                var requester = state.Find((string)request?["RequestedByPvID"]);
                var allowed = request != null && (mainManager
                    ? (int)request["StatusId"] == Pending && requester?.MainMgrID == user.Code
                    : WaitsFor(request, user));
                if (!allowed)
                    return GatewayServer.Reply(null, 403, "This request is not waiting for your decision.");
                var approve = (string)body["ApprovedSalary"] == "approve";
                SetStatus(state, request, approve ? Approved : Rejected);
                request["ManagerComment"] = body["ManagerComment"];
                request["Reasons"] = body["Reasons"];
                request["DecidedBy"] = user.Code;
                Notify(state, requester.Code, request, approve
                    ? $"Your fingerprint-collection appointment on {request["AppointmentDate"]} {request["AppointmentTime"]} was approved."
                    : $"Your fingerprint-collection appointment was rejected: {body["Reasons"]}");
                return GatewayServer.Reply("OK", 200, (string)request["Status"]);
            }
        }
    }
}
