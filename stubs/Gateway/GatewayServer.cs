// Stand-in for the organisation's back-end gateway: builds and starts the server.
using System.Text;
using Gateway.Routes;
using Newtonsoft.Json;

namespace Gateway
{
    /// <summary>
    /// Builds the gateway: the state seeded from seed.json and the routes of each area under
    /// <see cref="BasePath"/>. Every route but the token route needs `Authorization: Bearer token`.
    /// </summary>
    public static class GatewayServer
    {
        /// <summary>
        /// Path of API.BaseAddress: the token is posted here and the relative routes are served
        /// under it (base address for the app: server address + BasePath + "/").
        /// </summary>
        public const string BasePath = "/gateway/inbound";

        /// <summary>
        /// Builds the server from command-line arguments (`--urls`, and `--seed` for another data
        /// file than seed.json beside the assembly). The state is the <see cref="GatewayState"/>
        /// service.
        /// </summary>
        public static WebApplication Build(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            var state = GatewayState.Load(builder.Configuration["seed"] ?? Path.Combine(AppContext.BaseDirectory, "seed.json"));
            builder.Services.AddSingleton(state);
            builder.Services.AddHttpContextAccessor();
            builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
            var app = builder.Build();

            var root = app.MapGroup(BasePath);
            AuthRoutes.Map(root, state);
            SignInRoutes.Map(root, state);
            var api = root.MapGroup("").AddEndpointFilter(async (context, next) =>
            {
                var user = state.UserOfToken(context.HttpContext.Request.Headers.Authorization.ToString());
                if (user == null)
                {
                    context.HttpContext.Response.Headers.WWWAuthenticate = "Bearer";
                    return Reply(null, 401, "A valid bearer token is required.");
                }
                context.HttpContext.Items[nameof(Caller)] = user;
                return await next(context);
            });
            UserRoutes.Map(api, state);
            AttendanceRoutes.Map(api, app, state);
            FingerPrintRoutes.Map(api, state);
            LeaveRoutes.Map(api, state);
            WorkflowRequests.Map(api, state);
            HomeRoutes.Map(api, state);
            ProfileRoutes.Map(api, state);
            T3amimRoutes.Map(api, root, state);
            NotificationRoutes.Map(api, state);
            RequestRoutes.Map(api, state);
            FacilitiesRoutes.Map(api, state);
            SalaryRoutes.Map(api, state);
            ZentelinRoutes.Map(api, state);
            TaskRoutes.Map(api, state);
            SupportRoutes.Map(api, state);
            VacationRoutes.Map(api, state);
            return app;
        }

        /// <summary>
        /// Starts a built server and returns the address it is bound to, e.g. http://127.0.0.1:41234
        /// when built with `--urls http://127.0.0.1:0`.
        /// </summary>
        public static async Task<string> StartAsync(WebApplication app)
        {
            await app.StartAsync();
            return app.Urls.First();
        }

        /// <summary>
        /// Builds and starts a server with the default seed on a free port of 127.0.0.1 and
        /// returns its address; it runs until the process ends.
        /// </summary>
        public static Task<string> StartAsync() => StartAsync(Build(["--urls", "http://127.0.0.1:0"]));

        /// <summary>
        /// The employee whose bearer token the request carries.
        /// </summary>
        public static Employee Caller(this HttpContext context) => (Employee)context.Items[nameof(Caller)];

        /// <summary>
        /// A ResultMessage body (Data, StatusCode, Message, ErrorMessage, Unauthorized), written with
        /// Newtonsoft so the models' JsonProperty names hold. A refusal is answered with HTTP 200, its
        /// status and reason in the body, as the app reads one; a missing or wrong token stays HTTP 401.
        /// </summary>
        public static IResult Reply(object data, int status = 200, string message = null)
        {
            var body = new { Data = data, StatusCode = status, Message = message, ErrorMessage = status >= 400 ? message : null, Unauthorized = status == 401 };
            return Results.Content(JsonConvert.SerializeObject(body), "application/json", Encoding.UTF8, status == 401 ? 401 : 200);
        }

        /// <summary>
        /// Reads a JSON request body (any casing); null when it is missing or not JSON.
        /// </summary>
        public static async Task<T> Body<T>(HttpRequest request) where T : class
        {
            try
            {
                return JsonConvert.DeserializeObject<T>(await new StreamReader(request.Body).ReadToEndAsync());
            }
            catch (JsonException)
            {
                return null;
            }
        }
    }
}
