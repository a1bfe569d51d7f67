// Stand-in for the organisation's back-end gateway: facilities maintenance requests
// (ApiRoutes.FacilitiesManintainance), kept in GatewayState.Requests.
using Newtonsoft.Json.Linq;
using static Gateway.Routes.WorkflowRequests;

namespace Gateway.Routes
{
    /// <summary>
    /// An employee files a request (fault type of Lookups.FaultyTypes, building site, description,
    /// attachments); it waits for the maintenance team (Lookups.FacilitiesTeam, the first member
    /// gets it) at step "Review"; while it waits for someone its TaskType is "FacilityMaintenance". The employee it waits for (NextStepUser) accepts it (step
    /// "Complete"), accepts again to complete it, rejects it back to the requester, or reassigns it
    /// to another employee. Each step is kept in the request's History (UserID, StatusID).
    /// </summary>
    public static class FacilitiesRoutes
    {
        private const string Code = "FacilitiesMaintenance";

        /// <summary>Maps the routes on the authorized group.</summary>
        public static void Map(RouteGroupBuilder group, GatewayState state)
        {
            group.MapGet("FacilitiesMaintenance/GetFaultyTypeLookups", () => GatewayServer.Reply(state.Lookups["FaultyTypes"]));

            group.MapPost("FacilitiesMaintenance/NewRequest", async (HttpContext context) =>
            {
                var info = (await GatewayServer.Body<JObject>(context.Request))?["RequestInfo"] as JObject;
                var user = context.Caller();
                lock (state)
                {
                    var type = state.Lookups["FaultyTypes"].FirstOrDefault(t => (string)t["Id"] == (string)info?["FaultyTypeID"]);
                    if (type == null)
                        return GatewayServer.Reply(null, 400, "Choose the fault type.");
                    var team = state.Find((string)state.Lookups["FacilitiesTeam"][0]);
                    var request = Add(state, user, Code, "Facilities maintenance", Pending);
                    info["FaultType"] = type["Value"];
                    request["Details"] = info;
                    request["ProcessName"] = "FacilitiesMaintenanceRequest";
                    request["History"] = new JArray();
                    Step(request, user, "Submit", "Review", team);
                    Notify(state, team.Code, request, $"{user.FullName} reports a {type["Value"]} fault at {info["BuildingSite"]}.");
                    return GatewayServer.Reply(request["RequestId"], 200, $"Your maintenance request {request["RequestId"]} was sent.");
                }
            });

            group.MapGet("FacilitiesMaintenance/GetDetails", (HttpContext context, string requestNum) =>
            {
                var user = context.Caller();
                lock (state)
                {
                    var request = Find(state, requestNum);
                    if (request?["Details"] == null || ((string)request["RequestedByPvID"] != user.Code && !request["History"].Any(h => (string)h["UserID"] == user.Code)
                        && (string)request["NextStepUser"] != user.Code))
                        return GatewayServer.Reply(null, 404, $"No maintenance request {requestNum}.");
                    return GatewayServer.Reply(new JObject
                    {
                        ["RequestID"] = request["RequestId"],
                        ["RequestViewableID"] = request["RequestId"],
                        ["ApprovalStatus"] = request["Status"],
                        ["ServiceInfo"] = request["Details"],
                        ["RequestInfo"] = request,
                        ["TaskInfo"] = request,
                    });
                }
            });

            group.MapPost("FacilitiesMaintenance/DoAction", async (HttpContext context) =>
            {
                var body = await GatewayServer.Body<JObject>(context.Request);
                var user = context.Caller();
                lock (state)
                {
                    var request = Find(state, (string)body?["RequestNumber"]);
                    if (request?["Details"] == null || (string)request["NextStepUser"] != user.Code)
                        return GatewayServer.Reply(null, 403, "This maintenance request is not waiting for you.");
                    var requester = (string)request["RequestedByPvID"];
                    request["Notes"] = body["MessageContent"];
                    switch ((string)body["RequestStatus"])
                    {
                        case "Accept" when (string)request["LastStatus"] == "Review":
                            Step(request, user, "Accept", "Complete", user);
                            request["Status"] = "In progress";
                            Notify(state, requester, request, $"{user.FullName} accepted your maintenance request.");
                            return GatewayServer.Reply("OK", 200, "The request was accepted.");
                        case "Accept":
                            SetStatus(state, request, Approved);
                            Step(request, user, "Complete", "Completed", null);
                            request["Status"] = "Completed";
                            request["CompletedTasksCount"] = 1;
                            Notify(state, requester, request, $"Your maintenance request was completed by {user.FullName}.");
                            return GatewayServer.Reply("OK", 200, "The request was completed.");
                        case "Reject":
                            SetStatus(state, request, Rejected);
                            Step(request, user, "Reject", "Rejected", null);
                            Notify(state, requester, request, $"Your maintenance request was rejected: {body["MessageContent"]}");
                            return GatewayServer.Reply("OK", 200, "The request was rejected.");
                        default:
                            return GatewayServer.Reply(null, 400, $"Unknown action {body["RequestStatus"]}.");
                    }
                }
            });

            group.MapPost("FacilitiesMaintenance/ReAssign", async (HttpContext context) =>
            {
                var body = await GatewayServer.Body<JObject>(context.Request);
                var user = context.Caller();
                lock (state)
                {
                    var request = Find(state, (string)body?["RequestNumber"]);
                    var to = state.Find((string)body?["RequestInfo"]?.FirstOrDefault()?["ToEmployeeID"]);
                    if (request?["Details"] == null || (string)request["NextStepUser"] != user.Code)
                        return GatewayServer.Reply(false, 403, "This maintenance request is not waiting for you.");
                    if (to == null || to == user)
                        return GatewayServer.Reply(false, 400, "Choose another employee.");
                    Step(request, user, "ReAssign", (string)request["LastStatus"], to);
                    Notify(state, to.Code, request, $"{user.FullName} reassigned a maintenance request to you.");
                    return GatewayServer.Reply(true, 200, $"The request was reassigned to {to.FullName}.");
                }
            });
        }

        /// <summary>Records the caller's step and who acts next (none when done).</summary>
        private static void Step(JObject request, Employee user, string action, string next, Employee nextUser)
        {
            ((JArray)request["History"]).Add(new JObject
            {
                ["RequestId"] = request["RequestId"],
                ["UserID"] = user.Code,
                ["StatusID"] = action,
                ["OUName"] = user.DeptDesc,
                ["RequestDate"] = DateTime.Now,
            });
            request["LastStatus"] = next;
            request["NextStepUser"] = nextUser?.Code;
            request["ApproverId"] = nextUser?.UserID ?? 0;
            request["TaskType"] = nextUser != null ? "FacilityMaintenance" : null;
        }
    }
}
