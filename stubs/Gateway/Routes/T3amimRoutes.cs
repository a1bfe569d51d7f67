// Stand-in for the organisation's back-end gateway: the circulars (ApiRoutes.T3amim), seeded from
// Lookups.Circulars, with placeholder images.
using System.Globalization;
using Newtonsoft.Json.Linq;

namespace Gateway.Routes
{
    /// <summary>
    /// A circular is a Tamim (ID, Title, Description, Created, CreatedHijri, Images); the list is
    /// paged (page from 1), newest first. Images are the addresses of blank placeholder PNGs,
    /// served without a token.
    /// </summary>
    public static class T3amimRoutes
    {
        /// <summary>Maps the list and details on the authorized group and the images on the base group.</summary>
        public static void Map(RouteGroupBuilder group, RouteGroupBuilder root, GatewayState state)
        {
            var circulars = state.Lookups.TryGetValue("Circulars", out var seeded) ? seeded.Cast<JObject>().OrderByDescending(c => (DateTime)c["Created"]).ToList() : [];

            group.MapGet("PortalIntegration/GetTamims", (HttpRequest request, int? page, int? pageSize) =>
            {
                var size = pageSize is > 0 ? pageSize.Value : 5;
                return GatewayServer.Reply(circulars.Skip((Math.Max(page ?? 1, 1) - 1) * size).Take(size).Select(c => Tamim(c, request)).ToList());
            });

            group.MapGet("PortalIntegration/GetTamimDetails/{id}", (HttpRequest request, string id) =>
                circulars.FirstOrDefault(c => (string)c["ID"] == id) is { } circular
                    ? GatewayServer.Reply(Tamim(circular, request))
                    : GatewayServer.Reply(null, 404, $"No circular {id}."));

            root.MapGet("PortalIntegration/TamimImages/{name}", () => Results.Bytes(ProfileRoutes.Placeholder, "image/png"));
        }

        /// <summary>The circular with its Hijri (Umm al-Qura) date and its image addresses.</summary>
        private static JObject Tamim(JObject circular, HttpRequest request)
        {
            var tamim = (JObject)circular.DeepClone();
            var created = (DateTime)circular["Created"];
            var hijri = new UmAlQuraCalendar();
            tamim["CreatedHijri"] = $"{hijri.GetDayOfMonth(created):00}/{hijri.GetMonth(created):00}/{hijri.GetYear(created)}";
            tamim["Images"] = new JArray(Enumerable.Range(1, (int?)circular["ImageCount"] ?? 0)
                .Select(n => $"{request.Scheme}://{request.Host}{GatewayServer.BasePath}/PortalIntegration/TamimImages/{circular["ID"]}-{n}.png"));
            tamim.Remove("ImageCount");
            return tamim;
        }
    }
}
