// Stand-in for the organisation's back-end gateway: the sign-in code, password reset and app version
// routes (ApiRoutes.VerificationCode, ApiRoutes.User.ResetPwd*, ApiRoutes.VersionControl). A code is
// "sent" by writing it to the console log, as the SMS service would send it to the mobile.
using System.Collections.Concurrent;
using System.Security.Cryptography;
using Newtonsoft.Json.Linq;

namespace Gateway.Routes
{
    /// <summary>
    /// Routes that a user reaches before signing in, so they need no token.
    /// </summary>
    public static class SignInRoutes
    {
        /// <summary>The codes sent and not yet used, by mobile number (sign-in) or "reset:" + employee code.</summary>
        public static ConcurrentDictionary<string, string> Codes { get; } = new();

        /// <summary>The version table (Current, Minimum) by device OS name, from the seed's Lookups.Versions.</summary>
        public static JObject Versions { get; private set; }

        /// <summary>Whether sign-in is confirmed by a code, from the seed's Lookups.UseOTP.</summary>
        public static bool UseOTP { get; set; }

        /// <summary>Maps the routes on the base group.</summary>
        public static void Map(RouteGroupBuilder group, GatewayState state)
        {
            Versions = (JObject)state.Lookups["Versions"];
            UseOTP = (bool)state.Lookups["UseOTP"];

            group.MapPost("api/Landing/Account/Code/Send", async (HttpRequest request) =>
            {
                var otp = (await GatewayServer.Body<JObject>(request))?["OTP"];
                var mobile = (string)otp?["MobileNum"];
                if (string.IsNullOrEmpty(mobile))
                    return GatewayServer.Reply(false, 400, "MobileNum is required.");
                Send(mobile, mobile, (int?)otp["CodeSize"] is > 0 and var size ? size : 4);
                return GatewayServer.Reply(true);
            });

            group.MapPost("api/Landing/Account/Code/Verify", async (HttpRequest request) =>
            {
                var otp = await GatewayServer.Body<JObject>(request);
                return Check((string)otp?["MobileNum"], (string)otp?["Code"])
                    ? GatewayServer.Reply(true)
                    : GatewayServer.Reply(false, 400, "The code is wrong.");
            });

            group.MapPost("ExtServices/SendOTP", async (HttpRequest request) =>
            {
                var (user, refusal) = Employee(state, await GatewayServer.Body<JObject>(request));
                if (user == null)
                    return GatewayServer.Reply(null, 400, refusal);
                Send("reset:" + user.Code, user.Mobile, 4);
                return GatewayServer.Reply($"A code was sent to {user.Mobile}.");
            });

            group.MapPost("ExtServices/CheckOTP", async (HttpRequest request) =>
            {
                var info = await GatewayServer.Body<JObject>(request);
                var (user, refusal) = Employee(state, info);
                var password = (string)info?["NewPassword"];
                if (user != null && string.IsNullOrEmpty(password))
                    refusal = "NewPassword is required.";
                else if (user != null && !Check("reset:" + user.Code, (string)info["OTP"]))
                    refusal = "The code is wrong.";
                // A refusal is told in the ActionStatus itself: Status false with the reason in Errors.
                if (refusal != null)
                    return GatewayServer.Reply(new { Status = false, Errors = new[] { new { Id = 1, Message = refusal } } }, 200, refusal);
                lock (state)
                    user.Password = password;
                return GatewayServer.Reply(new { Status = true, Errors = Array.Empty<object>() });
            });

            group.MapGet("api/Auth/GetVersionStatus", (string version, int platform) =>
            {
                var row = Versions[platform switch { 1 => "Android", 2 => "iOS", _ => "" }];
                if (row == null || !Version.TryParse(version, out var running))
                    return GatewayServer.Reply(null, 400, "Version and Platform (1 Android, 2 iOS) are required.");
                var current = (string)row["Current"];
                var status = running < Version.Parse((string)row["Minimum"]) ? "Blocked"
                    : running < Version.Parse(current) ? "NewVersion" : "Current";
                return GatewayServer.Reply(new[] { status, current });
            });

            group.MapGet("api/VersionControl/IsUseOTP/{app}", (string app) => GatewayServer.Reply(UseOTP));
        }

        /// <summary>
        /// Makes a code of that many digits for the key and writes the SMS to the console log.
        /// </summary>
        private static void Send(string key, string mobile, int size)
        {
            var code = string.Concat(Enumerable.Range(0, size).Select(_ => RandomNumberGenerator.GetInt32(10)));
            Codes[key] = code;
            Console.WriteLine($"SMS to {mobile}: your verification code is {code}");
        }

        /// <summary>
        /// True when the code is the one sent for the key; a right code can be used once.
        /// </summary>
        private static bool Check(string key, string code) =>
            key != null && code != null && Codes.TryGetValue(key, out var sent) && sent == code && Codes.TryRemove(key, out _);

        /// <summary>
        /// The employee of EmpID whose mobile is EmpPhoneNumber, or the reason for refusing.
        /// </summary>
        private static (Employee, string) Employee(GatewayState state, JObject info)
        {
            var user = state.Find((string)info?["EmpID"]);
            if (user == null)
                return (null, $"No employee {(string)info?["EmpID"]}.");
            return user.Mobile == (string)info["EmpPhoneNumber"] ? (user, null) : (null, "The mobile number does not belong to this employee.");
        }
    }
}
