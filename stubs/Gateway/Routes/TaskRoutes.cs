// Stand-in for the organisation's back-end gateway: task requests (ApiRoutes.TaskRequestUri), kept in
// GatewayState.Requests.
using System.Globalization;
using Newtonsoft.Json.Linq;
using static Gateway.Routes.WorkflowRequests;

namespace Gateway.Routes
{
    /// <summary>
    /// A manager assigns a task (title, details, start and due dates, category and sub-category of
    /// Lookups.TaskCategories, attachments) to one of the employees who report to them; it waits for
    /// the employee ("Assigned"), who sends its progress and asks to close it ("Closing"); the
    /// manager rejects the closing with a note (back to the employee) or accepts it (done). UserNotes
    /// holds the latest notes: the employee's progress or the manager's note.
    /// </summary>
    public static class TaskRoutes
    {
        private const string Code = "Task";

        /// <summary>The approval actions of ApprovalActions: reject or accept the closing.</summary>
        public const int ClosingReject = 1, ClosingAccept = 2;

        /// <summary>Maps the routes on the authorized group.</summary>
        public static void Map(RouteGroupBuilder group, GatewayState state)
        {
            var categories = state.Lookups["TaskCategories"];

            group.MapGet("Task/getCategories", () => GatewayServer.Reply(categories.ToDictionary(c => (string)c["Id"], c => (string)c["Value"])));

            group.MapGet("Task/getSubCategories", (string categoryID) =>
                GatewayServer.Reply(categories.FirstOrDefault(c => (string)c["Id"] == categoryID)?["Subs"].ToDictionary(c => (string)c["Id"], c => (string)c["Value"])));

            group.MapPost("Task/addRequest", async (HttpContext context) =>
            {
                var body = await GatewayServer.Body<JObject>(context.Request);
                var task = body?["RequestInfo"] as JObject;
                var manager = context.Caller();
                lock (state)
                {
                    var employee = state.Find((string)task?["AssignedTo"]);
                    if (employee?.Director1ID != manager.Code)
                        return GatewayServer.Reply(null, 400, "Choose one of your employees.");
                    if (!DateTime.TryParse((string)task["StartDate"], CultureInfo.InvariantCulture, out var start) || !DateTime.TryParse((string)task["DueDate"], CultureInfo.InvariantCulture, out var due) || due < start)
                        return GatewayServer.Reply(null, 400, "The task must end on or after its start.");
                    var request = Add(state, manager, Code, "Task request", Pending);
                    request["ReqSubject"] = task["TaskTitle"];
                    request["ReqDescription"] = task["TaskDesc"];
                    request["ReqStartDate"] = start.ToString("yyyy-MM-dd");
                    request["ReqEndDate"] = due.ToString("yyyy-MM-dd");
                    request["Category"] = categories.FirstOrDefault(c => (string)c["Id"] == (string)task["CategoryID"])?["Value"];
                    request["AssignedTo"] = employee.Code;
                    request["Files"] = body["Attachments"] ?? new JArray();
                    Step(request, "Assigned", employee);
                    Notify(state, employee.Code, request, $"{manager.FullName} assigned you a task: {task["TaskTitle"]}.");
                    return GatewayServer.Reply(Result(request, $"Task {request["RequestId"]} was assigned to {employee.FullName}."));
                }
            });

            group.MapGet("Task/getTask", (HttpContext context, string requestViewableNumber) =>
            {
                var user = context.Caller();
                lock (state)
                {
                    var request = Find(state, requestViewableNumber);
                    if ((string)request?["ServiceCode"] != Code || ((string)request["AssignedTo"] != user.Code && (string)request["RequestedByPvID"] != user.Code))
                        return GatewayServer.Reply(null, 404, $"No task {requestViewableNumber}.");
                    return GatewayServer.Reply(new JObject
                    {
                        ["TaskID"] = (int)request["RequestId"],
                        ["TaskTitle"] = request["ReqSubject"],
                        ["TaskDesc"] = request["ReqDescription"],
                        ["StartDate"] = DateTime.Parse((string)request["ReqStartDate"]).ToString("dd-MM-yyyy HH:mm:ss"),
                        ["DueDate"] = DateTime.Parse((string)request["ReqEndDate"]).ToString("dd-MM-yyyy HH:mm:ss"),
                        ["AssignedTo"] = request["AssignedTo"],
                        ["AssignedBy"] = request["RequestedByPvID"],
                        ["Category"] = request["Category"],
                        ["TaskStatus"] = request["StatusTitle"],
                        ["Attachments"] = request["Files"],
                    });
                }
            });

            group.MapPost("Task/updateTask", async (HttpContext context) =>
            {
                var body = await GatewayServer.Body<JObject>(context.Request);
                var employee = context.Caller();
                lock (state)
                {
                    var request = Find(state, (string)body?["RequestNumber"]);
                    if ((string)request?["ServiceCode"] != Code || !WaitsFor(request, employee) || (string)request["AssignedTo"] != employee.Code)
                        return GatewayServer.Reply(null, 403, "This task is not waiting for you.");
                    request["UserNotes"] = body["Notes"];
                    Step(request, "Closing requested", state.Find((string)request["RequestedByPvID"]));
                    Notify(state, (string)request["RequestedByPvID"], request, $"{employee.FullName} sent the progress of a task and asks to close it: {body["Notes"]}");
                    return GatewayServer.Reply(Result(request, "The progress was sent to your manager."));
                }
            });

            group.MapPost("Task/doApprovalAction", async (HttpContext context) =>
            {
                var body = await GatewayServer.Body<JObject>(context.Request);
                var manager = context.Caller();
                lock (state)
                {
                    var request = Find(state, (string)body?["ServiceRequestID"]);
                    if ((string)request?["ServiceCode"] != Code || !WaitsFor(request, manager) || (string)request["RequestedByPvID"] != manager.Code)
                        return GatewayServer.Reply(null, 403, "This task is not waiting for your decision.");
                    var employee = (string)request["AssignedTo"];
                    if ((int)body["UserAction"] == ClosingReject)
                    {
                        request["UserNotes"] = body["UserActionNotes"];
                        Step(request, "Closing rejected", state.Find(employee));
                        Notify(state, employee, request, $"{manager.FullName} rejected the closing of the task: {body["UserActionNotes"]}");
                    }
                    else
                    {
                        SetStatus(state, request, Approved);
                        request["StatusTitle"] = "Closed";
                        Notify(state, employee, request, $"{manager.FullName} accepted the closing of the task.");
                    }
                    return GatewayServer.Reply(Result(request, $"Task {request["RequestId"]}: {request["StatusTitle"]}."));
                }
            });
        }

        /// <summary>The task's state, and who acts on it next.</summary>
        private static void Step(JObject request, string title, Employee next)
        {
            request["StatusTitle"] = title;
            request["ApproverId"] = next.UserID;
        }

        /// <summary>A PostResult of the task.</summary>
        private static JObject Result(JObject request, string message) => new()
        {
            ["Message"] = message,
            ["isSuccess"] = true,
            ["recId"] = request["RequestId"],
            ["RequestId"] = request["RequestId"],
            ["Result"] = request["RequestId"],
        };
    }
}
