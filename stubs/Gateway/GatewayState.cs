// Stand-in for the organisation's back-end gateway: its data, held in memory.
using System.Collections.Concurrent;
using Newtonsoft.Json;
using CT = System.Security.Claims.ClaimTypes;
using Newtonsoft.Json.Linq;

namespace Gateway
{
    /// <summary>
    /// Everything the gateway knows, loaded from the seed file and changed by the routes. Lock on
    /// the instance when changing a list.
    /// </summary>
    public class GatewayState
    {
        /// <summary>Lifetime of an access token, in seconds.</summary>
        public const int TokenLifetime = 3600;

        private readonly ConcurrentDictionary<string, (Employee User, DateTime Expires)> accessTokens = new();
        private readonly ConcurrentDictionary<string, Employee> refreshTokens = new();

        /// <summary>The employees; Code is the user name.</summary>
        public List<Employee> Employees { get; set; } = [];

        /// <summary>Registered devices.</summary>
        public List<Device> Devices { get; set; } = [];

        /// <summary>Lookup lists by name (leave types, vacation types…), served as seeded.</summary>
        public Dictionary<string, JToken> Lookups { get; set; } = [];

        /// <summary>Service requests of every job.</summary>
        public List<JObject> Requests { get; set; } = [];

        /// <summary>Notifications of every user.</summary>
        public List<JObject> Notifications { get; set; } = [];

        /// <summary>Reads the state from a JSON seed file.</summary>
        public static GatewayState Load(string path) => JsonConvert.DeserializeObject<GatewayState>(File.ReadAllText(path));

        /// <summary>The employee with that code (user name, PV), or null.</summary>
        public Employee Find(string code) => Employees.FirstOrDefault(e => e.Code == code);

        /// <summary>The employee with that user name and password, or null.</summary>
        public Employee CheckPassword(string userName, string password)
        {
            var user = Find(userName?.Trim());
            return user != null && user.Password == password ? user : null;
        }

        /// <summary>Issues a new access token and refresh token for the user.</summary>
        public (string Access, string Refresh) Issue(Employee user)
        {
            var access = Guid.NewGuid().ToString("N");
            var refresh = Guid.NewGuid().ToString("N");
            accessTokens[access] = (user, DateTime.UtcNow.AddSeconds(TokenLifetime));
            refreshTokens[refresh] = user;
            return (access, refresh);
        }

        /// <summary>Takes a refresh token (it can be used once) and returns its user, or null.</summary>
        public Employee Redeem(string refreshToken) =>
            refreshToken != null && refreshTokens.TryRemove(refreshToken, out var user) ? user : null;

        /// <summary>The user of an `Authorization: Bearer token` header value, or null when absent or expired.</summary>
        public Employee UserOfToken(string authorization)
        {
            const string scheme = "Bearer ";
            if (authorization == null || !authorization.StartsWith(scheme, StringComparison.OrdinalIgnoreCase))
                return null;
            return accessTokens.TryGetValue(authorization[scheme.Length..].Trim(), out var session) && session.Expires > DateTime.UtcNow
                ? session.User : null;
        }
    }

    /// <summary>
    /// An employee as seeded; the members carry the names of the app's UserInfo fields.
    /// </summary>
    public class Employee
    {
        /// <summary>Numeric user id.</summary>
        public int UserID { get; set; }
        /// <summary>Employee number: the user name and the PV id.</summary>
        public string Code { get; set; }
        /// <summary>Login password.</summary>
        public string Password { get; set; }
        /// <summary>Full name.</summary>
        public string FullName { get; set; }
        /// <summary>Job title.</summary>
        public string JobTitle { get; set; }
        /// <summary>Job code.</summary>
        public string JobCode { get; set; }
        /// <summary>Department id.</summary>
        public int DeptID { get; set; }
        /// <summary>Department code.</summary>
        public string DeptCode { get; set; }
        /// <summary>Department name.</summary>
        public string DeptDesc { get; set; }
        /// <summary>Mobile number.</summary>
        public string Mobile { get; set; }
        /// <summary>Mail address.</summary>
        public string Mail { get; set; }
        /// <summary>Employee type code.</summary>
        public string EmployeeType { get; set; }
        /// <summary>Whether the employee may use fingerprint attendance.</summary>
        public bool AllowFingerprint { get; set; }
        /// <summary>Code of the direct manager, or null.</summary>
        public string Director1ID { get; set; }
        /// <summary>Code of the main manager, or null.</summary>
        public string MainMgrID { get; set; }
        /// <summary>Vacation balance, in days.</summary>
        public decimal VacationBalance { get; set; }

        /// <summary>
        /// The UserInfo JSON: these members (no password) plus the managers' names, mails and
        /// departments, IsManager, Mobile copied to MobileNo, and Claims ({Type, Value}) if asked.
        /// </summary>
        public JObject ToUserInfo(GatewayState state, bool withClaims)
        {
            var info = JObject.FromObject(this);
            info.Remove(nameof(Password));
            var manager = state.Find(Director1ID);
            var main = state.Find(MainMgrID);
            var isManager = state.Employees.Any(e => e.Director1ID == Code) && !Routes.ProfileRoutes.ActingAsEmployee.Contains(Code);
            info["MobileNo"] = Mobile;
            info["EmpPhotoLocation"] = Routes.ProfileRoutes.PhotoLocation(this);
            info["IsManager"] = isManager;
            info["Director1Name"] = manager?.FullName;
            info["Director1Mail"] = manager?.Mail;
            info["Director1DeptID"] = manager?.DeptID.ToString();
            info["MainMgrName"] = main?.FullName;
            info["MainMgrMail"] = main?.Mail;
            info["MainMgrDeptID"] = main?.DeptID.ToString();
            if (withClaims)
            {
                var claims = new JArray(Claim(CT.NameIdentifier, Code),
                    Claim(CT.Name, FullName),
                    Claim(CT.MobilePhone, Mobile),
                    Claim("DeptCode", DeptCode),
                    Claim(CT.Role, "Employee"));
                if (isManager)
                    claims.Add(Claim(CT.Role, "Manager"));
                if (state.Employees.Any(e => e.MainMgrID == Code))
                    claims.Add(Claim(CT.Role, "MainManager"));
                info["Claims"] = claims;
            }
            return info;
        }

        private static JObject Claim(string type, string value) => new() { ["Type"] = type, ["Value"] = value };
    }

    /// <summary>
    /// A registered device (the app's UserDevice, plus whether it was removed).
    /// </summary>
    public class Device
    {
        /// <summary>Code of the owner.</summary>
        public string UserPV { get; set; }
        /// <summary>Device id.</summary>
        public string DeviceId { get; set; }
        /// <summary>Push token.</summary>
        public string FirebaseToken { get; set; }
        /// <summary>Whether the device was removed.</summary>
        public bool IsDeleted { get; set; }
    }
}
