// Stand-in for the organisation's back-end gateway: service requests that go through a manager's approval
// (fingerprint appointments, leaves), kept in GatewayState.Requests in the shape of the app's
// UserRequestModel/ServiceRequest, and the workflow state route.
using Newtonsoft.Json.Linq;

namespace Gateway.Routes
{
    /// <summary>
    /// A request is a JObject with ID/RequestId (number), ServiceCode, ServiceType, RequestDate,
    /// RequestedBy/RequestedByPvID/RequesterId (requester), ApproverId (UserID of who acts next, 0
    /// when nobody), Status/StatusId (see the constants), wfInstanceId, TaskId and the job's own
    /// fields. Lock on the state when reading or changing them.
    /// </summary>
    public static class WorkflowRequests
    {
        /// <summary>StatusId values: approved, waiting for the manager, draft (user details required), rejected, cancelled.</summary>
        public const int Approved = 1, Pending = 2, Draft = 3, Rejected = 4, Cancelled = 5;

        /// <summary>The status texts of the StatusId values.</summary>
        public static readonly string[] StatusTexts = ["", "Approved", "Pending Approval", "User Details Required", "Rejected", "Cancelled"];

        /// <summary>Maps the workflow state route (IWorkflowService.GetRequestState) on the authorized group.</summary>
        public static void Map(RouteGroupBuilder group, GatewayState state)
        {
            group.MapGet("api/PelmeliaRequest/GetRequestState/{guid}", (string guid) =>
            {
                lock (state)
                    return Find(state, guid) is { } request
                        ? GatewayServer.Reply((int)request["StatusId"])
                        : GatewayServer.Reply(0, 404, $"No request {guid}.");
            });
        }

        /// <summary>A new request of the employee, added to the state, waiting for the direct manager.</summary>
        public static JObject Add(GatewayState state, Employee user, string serviceCode, string serviceType, int statusId)
        {
            var number = state.Requests.Select(r => int.TryParse((string)r["RequestId"], out var n) ? n : 0).DefaultIfEmpty(1000).Max() + 1;
            var request = new JObject
            {
                ["ID"] = number.ToString(),
                ["RequestId"] = number.ToString(),
                ["ServiceCode"] = serviceCode,
                ["ServiceType"] = serviceType,
                ["RequestDate"] = DateTime.Now,
                ["RequestedBy"] = user.FullName,
                ["RequestedByPvID"] = user.Code,
                ["RequesterId"] = user.UserID,
                ["CustomerKey"] = user.Code,
                ["wfInstanceId"] = Guid.NewGuid().ToString(),
                ["TaskId"] = Guid.NewGuid().ToString("N"),
            };
            SetStatus(state, request, statusId);
            state.Requests.Add(request);
            return request;
        }

        /// <summary>Sets the status; a pending request waits for the requester's direct manager.</summary>
        public static void SetStatus(GatewayState state, JObject request, int statusId)
        {
            RequestRoutes.Track(state, request, statusId);
            request["StatusId"] = statusId;
            request["Status"] = request["ApprovalStatus"] = StatusTexts[statusId];
            request["ApproverId"] = statusId == Pending ? state.Find(state.Find((string)request["RequestedByPvID"])?.Director1ID)?.UserID ?? 0 : 0;
        }

        /// <summary>The request with that number or workflow instance id, or null.</summary>
        public static JObject Find(GatewayState state, string id) =>
            state.Requests.FirstOrDefault(r => id != null && ((string)r["RequestId"] == id || (string)r["wfInstanceId"] == id));

        /// <summary>Whether the employee is the one the request waits for.</summary>
        public static bool WaitsFor(JObject request, Employee user) =>
            (int)request["StatusId"] == Pending && (int)request["ApproverId"] == user.UserID;

        /// <summary>Adds a notification for the employee about the request.</summary>
        public static void Notify(GatewayState state, string userPv, JObject request, string message)
        {
            state.Notifications.Add(new JObject
            {
                ["logId"] = state.Notifications.Select(n => (int?)n["logId"] ?? 0).DefaultIfEmpty(0).Max() + 1,
                ["UserPV"] = userPv,
                ["title"] = $"{request["ServiceType"]} #{request["RequestId"]}",
                ["message"] = message,
                ["isReaded"] = false,
                ["submittedOn"] = DateTime.Now,
                ["RequestId"] = request["RequestId"],
                ["ServiceCode"] = request["ServiceCode"],
            });
        }
    }
}
