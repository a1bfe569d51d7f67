// Stand-in for the organisation's back-end gateway: a request's approval history (ApiRoutes.WorkFlow.
// GetApprovalsHistory) and one request (ApiRoutes.User.GetRequest), from GatewayState.Requests.
using Newtonsoft.Json.Linq;
using static Gateway.Routes.WorkflowRequests;

namespace Gateway.Routes
{
    /// <summary>
    /// Each status change of a request (WorkflowRequests.SetStatus) is kept in its WfActions as a
    /// WFActionsHistory: who acted (the caller, else the requester), at which stage, what and when.
    /// The request also gets IdoRequest (its wfInstanceId) and GuidUrl, the guide of its service
    /// (seed Lookups.ServiceGuides by ServiceCode).
    /// </summary>
    public static class RequestRoutes
    {
        /// <summary>Maps the routes on the authorized group.</summary>
        public static void Map(RouteGroupBuilder group, GatewayState state)
        {
            group.MapGet("WorkFlow/getApprovalsHistory", (string wfInstanceGuid) =>
            {
                lock (state)
                    return Find(state, wfInstanceGuid) is { } request
                        ? GatewayServer.Reply(request["WfActions"] ?? new JArray())
                        : GatewayServer.Reply(null, 404, $"No request {wfInstanceGuid}.");
            });

            group.MapGet("UserRequest/getUserRequest", (string requestViewableNumber) =>
            {
                lock (state)
                    return Find(state, requestViewableNumber) is { } request
                        ? GatewayServer.Reply(request)
                        : GatewayServer.Reply(null, 404, $"No request {requestViewableNumber}.");
            });
        }

        /// <summary>Records the change of the request to that status, before it is made.</summary>
        public static void Track(GatewayState state, JObject request, int statusId)
        {
            var requester = state.Find((string)request["RequestedByPvID"]);
            var actor = new HttpContextAccessor().HttpContext?.Caller() ?? requester;
            var stage = actor == requester ? "Requester" : actor.Code == requester?.Director1ID ? "Direct manager"
                : actor.Code == requester?.MainMgrID ? "Main manager" : actor.JobTitle;
            var actions = request["WfActions"] as JArray ?? [];
            actions.Add(new JObject
            {
                ["ActionID"] = (actions.Count + 1).ToString(),
                ["WfInstanceID"] = request["wfInstanceId"],
                ["TakenByPVID"] = actor?.Code,
                ["TakenByEmployeeName"] = actor?.FullName,
                ["TakenByDeptID"] = actor?.DeptID.ToString(),
                ["TakenByDeptName"] = actor?.DeptDesc,
                ["ActionDescription"] = statusId switch { Draft => "Saved", Pending => actor == requester ? "Filed" : "Approved", _ => StatusTexts[statusId] },
                ["ActionDateTime"] = DateTime.Now.ToString("s"),
                ["StageDescription"] = stage,
                ["isCompleted"] = statusId != Pending && statusId != Draft,
            });
            request["WfActions"] = actions;
            request["IdoRequest"] = request["wfInstanceId"];
            request["GuidUrl"] = state.Lookups.GetValueOrDefault("ServiceGuides")?[(string)request["ServiceCode"] ?? ""];
        }
    }
}
