// Stand-in for the organisation's back-end gateway: attendance and departure (ApiRoutes.AttendanceAndLeave,
// ApiRoutes.User.AddUserAttendance/GetAllAttendances) and the Firebase realtime database's JSON tree of
// device records, read by the app's FirebaseClient at FIREBASE_URL (this server + "/firebase").
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Gateway.Routes
{
    /// <summary>
    /// Check-in and check-out: the place must lie within the radius around the employee's office
    /// (seed Lookups.AttendancePlaces by department code) and the time within the working hours
    /// (Lookups.AttendanceHours); one check-in a day, and a check-out only after it. Answers are an
    /// AttendanceAndLeaveFP: Status (allowed and stored), ErrorMsg, Data (the day's record as JSON:
    /// msg, inTran, outTran as HHmm or "0", countIn, countOut), FingerprintAllow.
    /// </summary>
    public static class AttendanceRoutes
    {
        /// <summary>The day's check-in and check-out of each employee, by code and date.</summary>
        public static Dictionary<(string Code, DateTime Day), (DateTime? In, DateTime? Out)> Days { get; } = [];

        /// <summary>Device records posted by the app (UserAttendance), the Firebase tree's UserAttendance node.</summary>
        public static List<JObject> Records { get; } = [];

        /// <summary>Maps the routes on the authorized group, and the Firebase tree on the server.</summary>
        public static void Map(RouteGroupBuilder group, WebApplication app, GatewayState state)
        {
            group.MapPost("FingerPrint/AddUserFPTransaction", async (HttpContext context, bool? isIn) =>
            {
                var body = await GatewayServer.Body<JObject>(context.Request);
                var user = context.Caller();
                var now = DateTime.Now;
                lock (Days)
                {
                    Days.TryGetValue((user.Code, now.Date), out var day);
                    var refusal = Check(state, user, body, now, isIn ?? true, day);
                    if (refusal == null)
                    {
                        day = isIn ?? true ? (now, day.Out) : (day.In, now);
                        Days[(user.Code, now.Date)] = day;
                    }
                    return Answer(user, day, refusal);
                }
            });

            group.MapGet("FingerPrint/GetUserFPTransaction", (HttpContext context) =>
            {
                var user = context.Caller();
                lock (Days)
                    return Answer(user, Days.GetValueOrDefault((user.Code, DateTime.Today)), null);
            });

            group.MapPost("UserInfo/AddUserAttendance", async (HttpContext context) =>
            {
                var record = await GatewayServer.Body<JObject>(context.Request) ?? new JObject();
                record["UserPV"] = context.Caller().Code;
                record["UserToken"] = context.Request.Headers.Authorization.ToString()["Bearer ".Length..];
                record["CreatedOn"] = DateTime.Now.ToString("s");
                lock (Records)
                    Records.Add(record);
                return GatewayServer.Reply(new JObject { ["status"] = true, ["message"] = "Saved.", ["data"] = new JArray(record) });
            });

            group.MapGet("UserInfo/GetAllAttendances", (HttpContext context, string userPv) =>
            {
                var code = string.IsNullOrEmpty(userPv) ? context.Caller().Code : userPv;
                lock (Records)
                    return GatewayServer.Reply(Records.Where(r => (string)r["UserPV"] == code).ToList());
            });

            // The Firebase tree: GET /firebase/{path}.json gives the node, as the REST API of the
            // realtime database does (null for a node that does not exist).
            app.MapGet("/firebase/{**path}", (string path) =>
            {
                JObject tree;
                lock (Records)
                    tree = new JObject { ["UserAttendance"] = new JObject(Records.Select((r, i) => new JProperty($"r{i}", r))) };
                JToken node = tree;
                foreach (var name in path[..^".json".Length].Split('/', StringSplitOptions.RemoveEmptyEntries))
                    node = node?[name];
                return Results.Content(node?.ToString(Formatting.None) ?? "null", "application/json");
            });
        }

        /// <summary>
        /// Why the attempt is refused, or null when the place, the time and the day's order allow it.
        /// </summary>
        private static string Check(GatewayState state, Employee user, JObject body, DateTime now, bool isIn, (DateTime? In, DateTime? Out) day)
        {
            var place = state.Lookups["AttendancePlaces"][user.DeptCode];
            var hours = state.Lookups["AttendanceHours"];
            if (place == null)
                return "No attendance place is set for your department.";
            var lat = (double?)body?["CurrentLatitude"];
            var lon = (double?)body?["CurrentLongitude"];
            if (lat == null || lon == null)
                return "Your location is required.";
            var distance = Distance(lat.Value, lon.Value, (double)place["Latitude"], (double)place["Longitude"]);
            if (distance > (double)place["Radius"])
                return $"You are {distance:0} m from your office; attendance is allowed within {(double)place["Radius"]:0} m of it.";
            if (now.TimeOfDay < TimeSpan.Parse((string)hours["From"]) || now.TimeOfDay > TimeSpan.Parse((string)hours["To"]))
                return $"Attendance is allowed from {hours["From"]} to {hours["To"]}.";
            if (isIn && day.In != null)
                return $"You already checked in today at {day.In:HH:mm}.";
            if (!isIn && day.In == null)
                return "Check in before checking out.";
            return null;
        }

        /// <summary>Metres between two points on the earth (haversine).</summary>
        private static double Distance(double lat1, double lon1, double lat2, double lon2)
        {
            const double r = 6371000, rad = Math.PI / 180;
            var a = Math.Pow(Math.Sin((lat2 - lat1) * rad / 2), 2) + Math.Cos(lat1 * rad) * Math.Cos(lat2 * rad) * Math.Pow(Math.Sin((lon2 - lon1) * rad / 2), 2);
            return 2 * r * Math.Asin(Math.Sqrt(a));
        }

        private static IResult Answer(Employee user, (DateTime? In, DateTime? Out) day, string refusal)
        {
            var message = refusal ?? (day.Out != null ? $"Checked out at {day.Out:HH:mm}." : day.In != null ? $"Checked in at {day.In:HH:mm}." : "Not checked in today.");
            var data = new JObject
            {
                ["msg"] = message,
                ["inTran"] = day.In?.ToString("HHmm") ?? "0",
                ["outTran"] = day.Out?.ToString("HHmm") ?? "0",
                ["countIn"] = day.In == null ? 0 : 1,
                ["countOut"] = day.Out == null ? 0 : 1
            };
            return GatewayServer.Reply(new JObject
            {
                ["Status"] = refusal == null,
                ["ErrorMsg"] = refusal,
                ["Data"] = data.ToString(Formatting.None),
                ["Count"] = (int)data["countIn"] + (int)data["countOut"],
                ["FingerprintAllow"] = user.AllowFingerprint
            }, 200, message);
        }
    }
}
