// Stand-in for the organisation's back-end gateway: the caller's notifications (ApiRoutes.Notification),
// made by the other routes' actions (WorkflowRequests.Notify).
using Newtonsoft.Json.Linq;

namespace Gateway.Routes
{
    /// <summary>
    /// A notification is a UserNotification (logId, title, message, isReaded, submittedOn) of the
    /// employee UserPV, with the RequestId and ServiceCode of the request it tells of; reading one
    /// marks it read and answers that request (null when it tells of none). The mark and
    /// delete routes take {logId, userPv}; logId is the id, as a number or as the text the app's
    /// ICustomMethod.Encrypt makes of it (Base64), "All" or null for every notification of the caller.
    /// </summary>
    public static class NotificationRoutes
    {
        /// <summary>Maps the routes on the authorized group.</summary>
        public static void Map(RouteGroupBuilder group, GatewayState state)
        {
            group.MapGet("UserInfo/GetUserNotifications", (HttpContext context, string readStatus) =>
            {
                var user = context.Caller();
                bool? read = bool.TryParse(readStatus, out var r) ? r : null;
                lock (state)
                    return GatewayServer.Reply(new JObject
                    {
                        ["status"] = true,
                        ["data"] = new JArray(Of(state, user).Where(n => read == null || (bool)n["isReaded"] == read).Reverse()),
                    });
            });

            group.MapGet("UserInfo/GetNotification", (HttpContext context, string id) =>
            {
                var logId = Decrypt(id);
                lock (state)
                {
                    var notification = Of(state, context.Caller()).FirstOrDefault(n => (string)n["logId"] == logId);
                    if (notification == null)
                        return GatewayServer.Reply(null, 404, $"No notification {logId}.");
                    notification["isReaded"] = true;
                    return GatewayServer.Reply(WorkflowRequests.Find(state, (string)notification["RequestId"]));
                }
            });

            group.MapPost("UserInfo/MarkAsRead", async (HttpContext context) =>
            {
                var chosen = await Chosen(context, state);
                lock (state)
                    chosen.ForEach(n => n["isReaded"] = true);
                return GatewayServer.Reply(chosen.Count > 0, chosen.Count > 0 ? 200 : 404);
            });

            group.MapPost("UserInfo/DeleteNotification", async (HttpContext context) =>
            {
                var chosen = await Chosen(context, state);
                lock (state)
                    chosen.ForEach(n => state.Notifications.Remove(n));
                return GatewayServer.Reply(chosen.Count > 0, chosen.Count > 0 ? 200 : 404);
            });
        }

        /// <summary>The caller's notifications, oldest first.</summary>
        public static IEnumerable<JObject> Of(GatewayState state, Employee user) =>
            state.Notifications.Where(n => (string)n["UserPV"] == user.Code).ToList();

        /// <summary>The caller's notifications that the body's logId names.</summary>
        private static async Task<List<JObject>> Chosen(HttpContext context, GatewayState state)
        {
            var logId = (await GatewayServer.Body<JObject>(context.Request))?["logId"];
            var id = logId is not { Type: not JTokenType.Null } ? "All" : logId.Type == JTokenType.String ? Decrypt((string)logId) : (string)logId;
            lock (state)
                return Of(state, context.Caller()).Where(n => id == "All" || (string)n["logId"] == id).ToList();
        }

        /// <summary>The text of an id the app encrypted, or null.</summary>
        public static string Decrypt(string encrypted)
        {
            try
            {
                return System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(encrypted ?? ""));
            }
            catch (FormatException)
            {
                return null;
            }
        }
    }
}
