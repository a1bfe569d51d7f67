// Stand-in for the organisation's back-end gateway: vacations and their cancellation (ApiRoutes.Vacation,
// ApiRoutes.Vacation.Cancelation).
using Newtonsoft.Json.Linq;
using static Gateway.Routes.WorkflowRequests;

namespace Gateway.Routes
{
    /// <summary>
    /// A vacation is a request (ServiceCode "Vacation") with VacationTypeCode/Name, StartDate,
    /// EndDate, ReturnDate (yyyy-MM-dd), Days, SubstituteCode/Name, UserNotes and ManagerNotes. Its
    /// CurrentStatus/NextStatus walk the steps: "1" (direct manager, next "2"), "2" (main manager,
    /// next "15"), "15" approved, "3" rejected, "5" cancelled, "8" postponement waiting for the
    /// direct manager. The balance (Employee.VacationBalance, all types) is checked when asking and
    /// approving, and reduced on the final approval. A cancellation (ServiceCode "VacationCancelation") of an
    /// approved vacation not yet started waits for the direct manager; its approval cancels the
    /// vacation and gives its days back.
    /// </summary>
    public static class VacationRoutes
    {
        private const string Code = "Vacation", CancelCode = "VacationCancelation";

        /// <summary>Maps the routes on the authorized group.</summary>
        public static void Map(RouteGroupBuilder group, GatewayState state)
        {
            var types = (JObject)state.Lookups["VacationTypes"];

            group.MapGet("Vacations/GetVacationTypes", () => GatewayServer.Reply(types));

            group.MapGet("Vacations/GetDefaultRequestView", (HttpContext context, int? vacationType) =>
            {
                var user = context.Caller();
                var type = (vacationType ?? 1).ToString();
                lock (state)
                    return GatewayServer.Reply(new JObject
                    {
                        ["VacationsType"] = type,
                        ["VacationType"] = new JObject { ["Key"] = type, ["Value"] = types[type] },
                        ["EmpName"] = user.FullName,
                        ["EntityName"] = user.DeptDesc,
                        ["canApplyForVacation"] = user.VacationBalance > 0,
                        ["empVacationBalance"] = Balances(user, types),
                        ["SubstituteEmployees"] = new JArray(new JObject
                        {
                            ["DepartmentSideCode"] = user.DeptCode,
                            ["DepartmentSideDesc"] = user.DeptDesc,
                            ["SubstituteEmpList"] = new JArray(state.Employees.Where(e => e.DeptID == user.DeptID && e != user)
                                .Select(e => new JObject { ["EmpCode"] = e.Code, ["FullEmpName"] = e.FullName })),
                        }),
                        ["AllowedDateList"] = new JObject { [Day(DateTime.Today.AddDays(1))] = Day(DateTime.Today.AddDays(90)) },
                        ["MinAllowedDate"] = Day(DateTime.Today.AddDays(1)),
                        ["MaxAllowedDate"] = Day(DateTime.Today.AddDays(90)),
                        ["AllowedLateMonthsList"] = new JArray(),
                        ["SickVacationSickType"] = "1",
                    });
            });

            group.MapPost("Vacations/Confirm", async (HttpContext context) =>
            {
                var body = await GatewayServer.Body<JObject>(context.Request);
                var user = context.Caller();
                var vacation = body?["Vacation"] as JObject;
                var type = (string)vacation?["VactionType"];
                var days = (int?)vacation?["NoOfDays"] ?? 0;
                var substitute = state.Find((string)body?["RequestInfo"]?["Id"]);
                lock (state)
                {
                    string refusal = null;
                    if (type == null || types[type] == null)
                        refusal = "Choose the vacation type.";
                    else if (!DateTime.TryParse((string)vacation["StartDate"], out var start) || start.Date <= DateTime.Today || start.Date > DateTime.Today.AddDays(90))
                        refusal = "Choose a start date from tomorrow within 90 days.";
                    else if (days < 1)
                        refusal = "Choose the vacation's period.";
                    else if (substitute == null || substitute == user)
                        refusal = "Choose the substitute employee.";
                    else if (days > user.VacationBalance)
                        refusal = $"The vacation of {days} days exceeds your balance of {user.VacationBalance} days.";
                    else
                    {
                        var request = Add(state, user, Code, "Vacation", Pending);
                        request["ServiceID"] = "vacation";
                        request["EntityId"] = request["RequestId"];
                        request["ProcessId"] = (int)request["RequestId"];
                        request["MessageId"] = request["RequestId"];
                        request["RequestType"] = new JObject { ["Name"] = "إجازة", ["NameEng"] = "Vacation" };
                        request["VacationTypeCode"] = type;
                        request["VacationTypeName"] = types[type];
                        request["StartDate"] = Day(start);
                        request["EndDate"] = Day(start.AddDays(days - 1));
                        request["ReturnDate"] = Day(start.AddDays(days));
                        request["Days"] = days;
                        request["SubstituteCode"] = substitute.Code;
                        request["SubstituteName"] = substitute.FullName;
                        request["UserNotes"] = (string)vacation["LeaveDesc"];
                        Step(state, request, "1", "2", user.Director1ID);
                        return GatewayServer.Reply(View(state, request, types), 200, $"Your vacation request {request["RequestId"]} was sent to your manager.");
                    }
                    return GatewayServer.Reply(null, 400, refusal);
                }
            });

            group.MapGet("Vacations/GetRequestDetails", (string requestNumber) =>
            {
                lock (state)
                    return Find(state, requestNumber) is { } request && (string)request["ServiceCode"] == Code
                        ? GatewayServer.Reply(View(state, request, types))
                        : GatewayServer.Reply(null, 404, $"No vacation request {requestNumber}.");
            });

            group.MapPost("Vacations/Approved", Task<IResult> (HttpContext context) => Act(context, state, types, (user, request, body) =>
            {
                var requester = state.Find((string)request["RequestedByPvID"]);
                if ((string)request["CurrentStatus"] != "8" && (int)request["Days"] > requester.VacationBalance)
                    return null;
                request["ManagerNotes"] = (string)body["Notes"] ?? (string)body["taskNote"];
                if ((string)request["CurrentStatus"] == "8")
                {
                    request["StartDate"] = request["PostPonedDate"];
                    request["EndDate"] = Day(DateTime.Parse((string)request["PostPonedDate"]).AddDays((int)request["Days"] - 1));
                    request["ReturnDate"] = Day(DateTime.Parse((string)request["PostPonedDate"]).AddDays((int)request["Days"]));
                }
                else if ((string)request["CurrentStatus"] == "1" && requester.MainMgrID != null && requester.MainMgrID != user.Code)
                {
                    RequestRoutes.Track(state, request, Pending);
                    Step(state, request, "2", "15", requester.MainMgrID);
                    return "The vacation request was sent to the main manager.";
                }
                else
                    requester.VacationBalance -= (int)request["Days"];
                SetStatus(state, request, Approved);
                request["CurrentStatus"] = "15";
                Notify(state, requester.Code, request, $"Your vacation from {request["StartDate"]} to {request["EndDate"]} was approved by {user.FullName}.");
                return "The vacation request was approved.";
            }));

            group.MapPost("Vacations/Rejected", Task<IResult> (HttpContext context) => Act(context, state, types, (user, request, body) =>
            {
                var postponement = (string)request["CurrentStatus"] == "8";
                SetStatus(state, request, postponement ? Approved : Rejected);
                request["CurrentStatus"] = postponement ? "15" : "3";
                request["ManagerNotes"] = (string)body["Notes"];
                Notify(state, (string)request["RequestedByPvID"], request, $"Your vacation {(postponement ? "postponement" : "request")} was rejected by {user.FullName}.");
                return "The vacation request was rejected.";
            }));

            group.MapPost("Vacations/CancelVacation", Task<IResult> (HttpContext context) => Own(context, state, types, (user, request, body) =>
            {
                if ((string)request["CurrentStatus"] is not ("1" or "3"))
                    return null;
                SetStatus(state, request, Cancelled);
                request["CurrentStatus"] = "5";
                return "Your vacation request was cancelled.";
            }, "Only a vacation request waiting for your direct manager or rejected can be withdrawn; an approved one is cancelled through a cancellation request.", plain: true));

            group.MapPost("Vacations/ResendRequest", Task<IResult> (HttpContext context) => Own(context, state, types, (user, request, body) =>
            {
                if ((string)request["CurrentStatus"] != "3")
                    return null;
                if (((int)request["Days"]) > user.VacationBalance)
                    return null;
                SetStatus(state, request, Pending);
                Step(state, request, "1", "2", user.Director1ID);
                return "Your vacation request was sent again to your manager.";
            }, "Only a rejected vacation request within your balance can be sent again."));

            group.MapPost("Vacations/PostPoneVacation", Task<IResult> (HttpContext context) => Own(context, state, types, (user, request, body) =>
            {
                if ((string)request["CurrentStatus"] != "15" || !DateTime.TryParse((string)body["Notes"], out var to) || to.Date <= DateTime.Parse((string)request["StartDate"]))
                    return null;
                request["PostPonedDate"] = Day(to);
                request["PostponeNotes"] = (string)body["taskNote"];
                SetStatus(state, request, Pending);
                Step(state, request, "8", "15", user.Director1ID);
                return $"Your request to postpone the vacation to {Day(to)} was sent to your manager.";
            }, "Only an approved vacation can be postponed, to a date after its start."));

            group.MapGet("Vacations/GetEmpCancelableVacation", (HttpContext context) =>
            {
                var user = context.Caller();
                lock (state)
                    return GatewayServer.Reply(state.Requests.Where(r => Cancellable(state, r, user)).Select(r => Model(r, types)).ToList());
            });

            group.MapPost("Vacations/SendCancelRequest", async (HttpContext context) =>
            {
                var body = await GatewayServer.Body<JObject>(context.Request);
                var user = context.Caller();
                var number = (string)body?["Vacation"]?["Id"];
                lock (state)
                {
                    var vacation = Find(state, number);
                    if (vacation == null || !Cancellable(state, vacation, user))
                        return GatewayServer.Reply(null, 400, $"Vacation {number} cannot be cancelled: only your approved vacations not yet started, with no cancellation pending, can.");
                    var request = Add(state, user, CancelCode, "Vacation cancellation", Pending);
                    request["ProcessId"] = (int)request["RequestId"];
                    request["MessageId"] = request["RequestId"];
                    request["RequestType"] = new JObject { ["Name"] = "إلغاء إجازة", ["NameEng"] = "Vacation cancellation" };
                    request["VacationNumber"] = number;
                    request["UserNotes"] = (string)body["Vacation"]["LeaveDesc"];
                    Notify(state, state.Find(user.Director1ID)?.Code, request, $"{user.FullName} asks to cancel the vacation from {vacation["StartDate"]}.");
                    return GatewayServer.Reply((string)request["RequestId"], 200, "Your cancellation request was sent to your manager.");
                }
            });

            group.MapGet("Vacations/GetCancelRequestDetails", (string requestNumber) =>
            {
                lock (state)
                {
                    var request = Find(state, requestNumber);
                    if (request == null || (string)request["ServiceCode"] != CancelCode)
                        return GatewayServer.Reply(null, 404, $"No cancellation request {requestNumber}.");
                    var model = Model(Find(state, (string)request["VacationNumber"]), types);
                    model["Id"] = (int)request["RequestId"];
                    model["ReferenceId"] = (int)model["RequestCode"];
                    model["ApprovalStatus"] = request["Status"];
                    model["RequestInfo"] = new JObject { ["RequestId"] = request["RequestId"], ["Note"] = request["UserNotes"] };
                    return GatewayServer.Reply(model);
                }
            });

            group.MapPost("Vacations/ApproveCanceldVacation", Task<IResult> (HttpContext context) => Decide(context, state, true));
            group.MapPost("Vacations/RejectCancelationByDirectManager", Task<IResult> (HttpContext context) => Decide(context, state, false));
        }

        private static string Day(DateTime date) => date.ToString("yyyy-MM-dd");

        /// <summary>Makes the request wait at a step, for the employee with that code.</summary>
        private static void Step(GatewayState state, JObject request, string current, string next, string approver)
        {
            request["CurrentStatus"] = current;
            request["NextStatus"] = next;
            request["ApproverId"] = state.Find(approver)?.UserID ?? 0;
            if (state.Find(approver) is { } manager)
                Notify(state, manager.Code, request, $"Vacation request {request["RequestId"]} of {request["RequestedBy"]} waits for your decision.");
        }

        /// <summary>The balance of each vacation type (one balance serves them all).</summary>
        private static JArray Balances(Employee user, JObject types) =>
            new(types.Properties().Select(t => new JObject { ["LeaveTypeId"] = t.Name, ["Description"] = t.Value, ["Value"] = user.VacationBalance.ToString() }));

        /// <summary>The VacationView of a vacation request.</summary>
        private static JObject View(GatewayState state, JObject request, JObject types)
        {
            var requester = state.Find((string)request["RequestedByPvID"]);
            return new JObject
            {
                ["RequestId"] = (int)request["RequestId"],
                ["VacationNO"] = request["RequestId"],
                ["EmpName"] = request["RequestedBy"],
                ["VacationsType"] = request["VacationTypeCode"],
                ["VacationType"] = new JObject { ["Key"] = request["VacationTypeCode"], ["Value"] = request["VacationTypeName"] },
                ["VacationStartDate"] = request["StartDate"],
                ["VacationEndDate"] = request["EndDate"],
                ["VacationDate"] = request["StartDate"],
                ["VacationDuration"] = request["Days"].ToString(),
                ["ReturnToWorkDate"] = request["ReturnDate"],
                ["PostPonedDate"] = request["PostPonedDate"],
                ["Notes"] = request["UserNotes"],
                ["RejectionReason"] = (string)request["CurrentStatus"] == "3" ? request["ManagerNotes"] : null,
                ["RequestStatus"] = request["Status"],
                ["ApprovalStatus"] = request["Status"],
                ["RequestStatusID"] = request["StatusId"],
                ["CreatedByPVID"] = request["RequestedByPvID"],
                ["CanCanceled"] = Cancellable(state, request, requester),
                ["SelectedEmpList"] = new JArray(new JObject { ["VacationNo"] = request["RequestId"], ["EmpCode"] = request["SubstituteCode"], ["EmpFullName"] = request["SubstituteName"] }),
                ["empVacationBalance"] = Balances(requester, types),
                ["deductedVacstionBalance"] = new JArray(new JObject { ["LeaveTypeId"] = request["VacationTypeCode"], ["Description"] = request["VacationTypeName"], ["Value"] = request["Days"].ToString(), ["ValueAfterDiscount"] = requester.VacationBalance.ToString() }),
            };
        }

        /// <summary>The VacationModel of a vacation request, as the cancellation routes list it.</summary>
        private static JObject Model(JObject request, JObject types) => new()
        {
            ["Id"] = (int)request["RequestId"],
            ["RequestCode"] = request["RequestId"],
            ["vacationNumber"] = request["RequestId"],
            ["RequestDate"] = request["RequestDate"],
            ["RequestState"] = request["StatusId"],
            ["RequestStateName"] = request["Status"],
            ["ApprovalStatus"] = request["Status"],
            ["VactionType"] = int.Parse((string)request["VacationTypeCode"]),
            ["VactionTypeName"] = request["VacationTypeName"],
            ["EmployeeCode"] = request["RequestedByPvID"],
            ["EmployeeFullName"] = request["RequestedBy"],
            ["StartDate"] = request["StartDate"],
            ["EndDate"] = request["EndDate"],
            ["NoOfDays"] = request["Days"],
            ["SpecificFromHour"] = "0", ["SpecificFromMinutes"] = "0", ["SpecificToHour"] = "0", ["SpecificToMinutes"] = "0",
            ["RequestInfo"] = new JObject { ["RequestId"] = request["RequestId"] },
        };

        /// <summary>Whether the employee's vacation is approved, not yet started, with no cancellation pending.</summary>
        private static bool Cancellable(GatewayState state, JObject request, Employee user) =>
            (string)request["ServiceCode"] == Code && (string)request["RequestedByPvID"] == user?.Code
            && (string)request["CurrentStatus"] == "15" && DateTime.Parse((string)request["StartDate"]) > DateTime.Today
            && !state.Requests.Any(r => (string)r["ServiceCode"] == CancelCode && (string)r["VacationNumber"] == (string)request["RequestId"] && (int)r["StatusId"] == Pending);

        /// <summary>
        /// A manager's action on a vacation request waiting for them (the message's RequestNumber,
        /// else TransNo): the answer is a PostResult with the action's message; a null message
        /// refuses an approval past the requester's balance, as filing does.
        /// </summary>
        private static async Task<IResult> Act(HttpContext context, GatewayState state, JObject types, Func<Employee, JObject, JObject, string> action)
        {
            var body = await GatewayServer.Body<JObject>(context.Request) ?? new JObject();
            var user = context.Caller();
            lock (state)
            {
                var request = Find(state, (string)body["RequestNumber"] ?? (string)body["TransNo"]);
                if (request == null || (string)request["ServiceCode"] != Code || !WaitsFor(request, user))
                    return GatewayServer.Reply(null, 400, "This vacation request does not wait for your decision.");
                var message = action(user, request, body);
                return message == null
                    ? GatewayServer.Reply(null, 400, $"The vacation of {request["Days"]} days exceeds the balance of {state.Find((string)request["RequestedByPvID"]).VacationBalance} days.")
                    : GatewayServer.Reply(new JObject { ["Message"] = message, ["isSuccess"] = true, ["recId"] = request["RequestId"] }, 200, message);
            }
        }

        /// <summary>
        /// The requester's action on their own vacation request; a null message refuses it with the
        /// reason. The answer is a PostResult, or the message itself where the app reads a string.
        /// </summary>
        private static async Task<IResult> Own(HttpContext context, GatewayState state, JObject types, Func<Employee, JObject, JObject, string> action, string reason, bool plain = false)
        {
            var body = await GatewayServer.Body<JObject>(context.Request) ?? new JObject();
            var user = context.Caller();
            lock (state)
            {
                var request = Find(state, (string)body["RequestNumber"] ?? (string)body["TransNo"]);
                if (request == null || (string)request["ServiceCode"] != Code || (string)request["RequestedByPvID"] != user.Code)
                    return GatewayServer.Reply(null, 400, "This is not one of your vacation requests.");
                var message = action(user, request, body);
                return message == null
                    ? GatewayServer.Reply(null, 400, reason)
                    : GatewayServer.Reply(plain ? message : new JObject { ["Message"] = message, ["isSuccess"] = true, ["recId"] = request["RequestId"] }, 200, message);
            }
        }

        /// <summary>
        /// The direct manager approves or rejects a cancellation (the message's first process
        /// action's TaskId, else Vacation.Id); approving cancels the vacation and gives its days back.
        /// </summary>
        private static async Task<IResult> Decide(HttpContext context, GatewayState state, bool approve)
        {
            var body = await GatewayServer.Body<JObject>(context.Request) ?? new JObject();
            var user = context.Caller();
            lock (state)
            {
                var request = Find(state, (string)body["ProcessActions"]?.FirstOrDefault()?["TaskId"] ?? (string)body["Vacation"]?["Id"]);
                if (request == null || (string)request["ServiceCode"] != CancelCode || !WaitsFor(request, user))
                    return GatewayServer.Reply(null, 400, "This cancellation request does not wait for your decision.");
                SetStatus(state, request, approve ? Approved : Rejected);
                var vacation = Find(state, (string)request["VacationNumber"]);
                if (approve)
                {
                    SetStatus(state, vacation, Cancelled);
                    vacation["CurrentStatus"] = "5";
                    state.Find((string)vacation["RequestedByPvID"]).VacationBalance += (int)vacation["Days"];
                }
                Notify(state, (string)request["RequestedByPvID"], request, $"Your cancellation of the vacation from {vacation["StartDate"]} was {(approve ? "approved" : "rejected")} by {user.FullName}.");
                return GatewayServer.Reply("OK", 200, approve ? "The vacation is cancelled and its days are back in the balance." : "The cancellation request was rejected.");
            }
        }
    }
}
