// Stand-in for the organisation's back-end gateway: the UserInfo routes (ApiRoutes.User).
using Newtonsoft.Json.Linq;

namespace Gateway.Routes
{
    /// <summary>
    /// User info and device routes. Each answers a ResultMessage: Data is a UserInfo, a
    /// GenericResponse of UserDevice ({status, message, data: [device]}) or a list of UserDevice.
    /// </summary>
    public static class UserRoutes
    {
        /// <summary>Maps the routes on the authorized group.</summary>
        public static void Map(RouteGroupBuilder group, GatewayState state)
        {
            group.MapGet("UserInfo/getMyInfo", (HttpContext context) =>
                GatewayServer.Reply(context.Caller().ToUserInfo(state, false)));

            group.MapGet("UserInfo/getMyInfoWithClaims", (HttpContext context) =>
                GatewayServer.Reply(context.Caller().ToUserInfo(state, true)));

            group.MapGet("UserInfo/getUserInfo", (string userPvID) =>
                state.Find(userPvID) is { } user
                    ? GatewayServer.Reply(user.ToUserInfo(state, false))
                    : GatewayServer.Reply(null, 404, $"No employee {userPvID}."));

            group.MapPost("UserInfo/CheckAddUserDevice", async (HttpContext context) =>
            {
                var sent = await GatewayServer.Body<Device>(context.Request);
                if (string.IsNullOrEmpty(sent?.DeviceId))
                    return Devices(400, false, "DeviceId is required.", null);
                var code = context.Caller().Code;
                lock (state)
                {
                    var device = state.Devices.FirstOrDefault(d => d.UserPV == code && d.DeviceId == sent.DeviceId && !d.IsDeleted);
                    if (device != null)
                        return Devices(200, true, "Device already registered.", device);
                    device = new Device { UserPV = code, DeviceId = sent.DeviceId, FirebaseToken = sent.FirebaseToken };
                    state.Devices.Add(device);
                    return Devices(200, true, "Device registered.", device);
                }
            });

            group.MapPost("UserInfo/SetFirebaseToken", async (HttpContext context) =>
            {
                var sent = await GatewayServer.Body<Device>(context.Request);
                var code = context.Caller().Code;
                lock (state)
                {
                    var device = state.Devices.FirstOrDefault(d => d.UserPV == code && d.DeviceId == sent?.DeviceId && !d.IsDeleted);
                    if (device == null)
                        return Devices(404, false, "Device not registered.", null);
                    device.FirebaseToken = sent.FirebaseToken;
                    return Devices(200, true, "Token updated.", device);
                }
            });

            group.MapGet("UserInfo/GetAllDevices", (HttpContext context, string userPv, string isDeleted) =>
            {
                var code = string.IsNullOrEmpty(userPv) ? context.Caller().Code : userPv;
                bool? deleted = bool.TryParse(isDeleted, out var d) ? d : null;
                lock (state)
                    return GatewayServer.Reply(state.Devices.Where(x => x.UserPV == code && (deleted == null || x.IsDeleted == deleted)).ToList());
            });
        }

        private static IResult Devices(int status, bool ok, string message, Device device) =>
            GatewayServer.Reply(new JObject
            {
                ["status"] = ok,
                ["message"] = message,
                ["data"] = device == null ? new JArray() : new JArray(JObject.FromObject(device))
            }, status, message);
    }
}
