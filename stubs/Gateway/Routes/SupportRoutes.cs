// Stand-in for the organisation's back-end gateway: technical and management support tickets
// (ApiRoutes.TechnicalSupport, ApiRoutes.ManagementSupport), kept in GatewayState.Requests.
using Newtonsoft.Json.Linq;
using static Gateway.Routes.WorkflowRequests;

namespace Gateway.Routes
{
    /// <summary>
    /// An employee files a ticket of a main and sub category of Lookups.SupportCategories
    /// (Technical or Management); it waits for the support team (Lookups.SupportTeam, the first
    /// member gets it). The requester adds notes (Comments) and may cancel it while it is open.
    /// The one it waits for reassigns it to an employee (ReassignTechnicalEmployee, to EmployeeId
    /// or ReassignedTo), completes it (Completed), returns it to the requester (Returned) or
    /// cancels it (Cancel); the requester is notified of each. A management ticket reassigned to
    /// no employee (TransferredByManagement) or a technical one moved to management support
    /// (TransferredByTsManagement) becomes a ticket of the other kind waiting for the team.
    /// </summary>
    public static class SupportRoutes
    {
        /// <summary>Maps the routes of both kinds on the authorized group.</summary>
        public static void Map(RouteGroupBuilder group, GatewayState state)
        {
            foreach (var kind in new[] { "Technical", "Management" })
            {
                var categories = state.Lookups["SupportCategories"][kind];
                var code = kind + "Support";

                group.MapGet($"{code}/GetMainCategory", () => GatewayServer.Reply(categories.Select(c => new JObject
                {
                    ["MainCategoryId"] = c["Id"],
                    ["MainCategoryName"] = c["Name"],
                    ["RequestNameEn"] = c["Name"],
                    ["IsEnabled"] = true,
                }).ToList()));

                group.MapGet($"{code}/GetSubCategory", (int mainCategoryId) => GatewayServer.Reply(categories
                    .FirstOrDefault(c => (int)c["Id"] == mainCategoryId)?["Subs"].Select(s => new JObject
                    {
                        ["SubCategoryId"] = s["Id"],
                        ["SubCategoryName"] = s["Name"],
                        ["MainCategoryId"] = mainCategoryId,
                        ["IsEnabled"] = true,
                    }).ToList()));

                group.MapPost($"{code}/SendRequest", async (HttpContext context) =>
                {
                    var body = await GatewayServer.Body<JObject>(context.Request);
                    var user = context.Caller();
                    lock (state)
                    {
                        var main = categories.FirstOrDefault(c => (string)c["Id"] == (string)body?["ServiceId"]);
                        var sub = main?["Subs"].FirstOrDefault(s => (string)s["Id"] == (string)body["SubServiceId"]);
                        if (sub == null)
                            return GatewayServer.Reply(null, 400, "Choose the service and the sub service.");
                        var team = state.Find((string)state.Lookups["SupportTeam"][0]);
                        var request = Add(state, user, code, $"{kind} support", Pending);
                        request["ReqSubject"] = $"{main["Name"]} / {sub["Name"]}";
                        request["ReqDescription"] = body["MessageBody"];
                        request["IsTechnicalSupport"] = kind == "Technical";
                        request["ServiceTypeId"] = main["Id"].ToString();
                        request["EntityId"] = sub["Id"].ToString();
                        request["Comments"] = new JArray();
                        request["ApproverId"] = team.UserID;
                        Notify(state, team.Code, request, $"{user.FullName} filed a {kind.ToLower()} support ticket: {request["ReqSubject"]}.");
                        return GatewayServer.Reply(Result(request, $"Your ticket {request["RequestId"]} was sent to the support team."));
                    }
                });

                group.MapPost($"{code}/AddComment", async (HttpContext context) =>
                {
                    var body = await GatewayServer.Body<JObject>(context.Request);
                    var user = context.Caller();
                    lock (state)
                    {
                        var request = Find(state, (string)body?["RequestNumber"]);
                        if ((string)request?["ServiceCode"] != code || ((string)request["RequestedByPvID"] != user.Code && !WaitsFor(request, user)))
                            return GatewayServer.Reply(null, 404, $"No ticket {body?["RequestNumber"]} for you.");
                        ((JArray)request["Comments"]).Add(new JObject { ["By"] = user.FullName, ["Notes"] = body["Notes"], ["Date"] = DateTime.Now });
                        return GatewayServer.Reply(Result(request, "The notes were added."));
                    }
                });

                group.MapGet($"{code}/GetEmployeesForManagerHierarchy", (HttpContext context) =>
                {
                    var user = context.Caller();
                    lock (state)
                        return GatewayServer.Reply(new JObject
                        {
                            ["status"] = true,
                            ["Number"] = user.Code,
                            ["NameAr"] = user.FullName,
                            ["AccountName"] = user.Mail,
                            ["data"] = new JArray(state.Employees.Where(e => e.DeptID == user.DeptID && e != user)
                                .Select(e => new JObject { ["UserID"] = e.UserID, ["FullName"] = e.FullName, ["Code"] = e.Code })),
                        });
                });

                group.MapPost($"{code}/ReAssign", async (HttpContext context) =>
                {
                    var body = await GatewayServer.Body<JObject>(context.Request);
                    var user = context.Caller();
                    lock (state)
                    {
                        var request = Find(state, (string)body?["RequestNumber"]);
                        if ((string)request?["ServiceCode"] != code || !WaitsFor(request, user))
                            return GatewayServer.Reply(null, 403, "This ticket is not waiting for you.");
                        var data = body["RequestInfo"];
                        var ticket = (bool)data["isTechnical"] ? data["Technicalticket"] : data["ManagementTicket"];
                        var requester = (string)request["RequestedByPvID"];
                        if (!string.IsNullOrEmpty((string)ticket["ApprovalNotes"]))
                            ((JArray)request["Comments"]).Add(new JObject { ["By"] = user.FullName, ["Notes"] = ticket["ApprovalNotes"], ["Date"] = DateTime.Now });
                        var moved = (string)data.SelectToken("ManagementTicket.UserRequestModel.ApprovalStatus");
                        switch ((string)ticket["ApprovalStatus"])
                        {
                            case "ReassignTechnicalEmployee" when moved == "TransferredByTsManagement" || moved == "TransferredByManagement" && string.IsNullOrEmpty((string)ticket["ReassignedTo"]):
                                var other = kind == "Technical" ? "Management" : "Technical";
                                request["ServiceCode"] = other + "Support";
                                request["ServiceType"] = $"{other} support";
                                request["IsTechnicalSupport"] = other == "Technical";
                                request["ApproverId"] = state.Find((string)state.Lookups["SupportTeam"][0]).UserID;
                                request["Status"] = $"Transferred to {other.ToLower()} support";
                                Notify(state, requester, request, $"Your ticket was transferred to {other.ToLower()} support.");
                                break;
                            case "ReassignTechnicalEmployee" when state.Find((string)ticket["EmployeeId"] ?? (string)ticket["ReassignedTo"]) is { } to && to != user:
                                request["ApproverId"] = to.UserID;
                                request["Status"] = $"Assigned to {to.FullName}";
                                Notify(state, to.Code, request, $"{user.FullName} assigned you a support ticket: {request["ReqSubject"]}.");
                                Notify(state, requester, request, $"Your ticket was assigned to {to.FullName}.");
                                break;
                            case "Completed":
                                SetStatus(state, request, Approved);
                                request["Status"] = "Completed";
                                Notify(state, requester, request, $"Your ticket was completed by {user.FullName}.");
                                break;
                            case "Returned":
                                SetStatus(state, request, Draft);
                                Notify(state, requester, request, $"Your ticket was returned to you for more details: {ticket["ApprovalNotes"]}");
                                break;
                            case "Cancel":
                                SetStatus(state, request, Cancelled);
                                Notify(state, requester, request, $"Your ticket was cancelled by {user.FullName}.");
                                break;
                            default:
                                return GatewayServer.Reply(null, 400, "Choose another employee or action.");
                        }
                        return GatewayServer.Reply(Result(request, (string)request["Status"]));
                    }
                });

                group.MapPost($"{code}/CancelReject", async (HttpContext context) =>
                {
                    var body = await GatewayServer.Body<JObject>(context.Request);
                    var user = context.Caller();
                    lock (state)
                    {
                        var request = Find(state, (string)body?["RequestNumber"]);
                        if ((string)request?["ServiceCode"] != code || (string)request["RequestedByPvID"] != user.Code || (int)request["StatusId"] != Pending)
                            return GatewayServer.Reply(null, 400, $"Ticket {body?["RequestNumber"]} cannot be cancelled.");
                        SetStatus(state, request, Cancelled);
                        return GatewayServer.Reply(Result(request, $"Ticket {request["RequestId"]} was cancelled."));
                    }
                });
            }
        }

        /// <summary>A PostResult of the ticket.</summary>
        private static JObject Result(JObject request, string message) => new()
        {
            ["Message"] = message,
            ["isSuccess"] = true,
            ["recId"] = request["RequestId"],
            ["RequestId"] = request["RequestId"],
        };
    }
}
