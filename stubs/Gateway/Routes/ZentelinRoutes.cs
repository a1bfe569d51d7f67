// Stand-in for the organisation's back-end gateway: the Zentelin correspondence system (ApiRoutes.Zentelin):
// the documents sent to an employee for action, their comments and attachments, closing and re-opening.
using Newtonsoft.Json.Linq;
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;

namespace Gateway.Routes
{
    /// <summary>
    /// A document action is seeded in Lookups.Zentelin in the shape of the app's Zentelin (with To,
    /// the code of the employee it is sent to, and TypeID); its Attachement list names attachments
    /// by id and content type, made on request (a small PNG or a one-page PDF). The employee lists
    /// the open ones, reads one, and closes or re-opens it with notes, kept in its OldComments.
    /// </summary>
    public static class ZentelinRoutes
    {
        /// <summary>The document actions.</summary>
        public static List<JObject> Actions { get; } = [];

        private const string Png = "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGP4z8AAAAMBAQDJ/pLvAAAAAElFTkSuQmCC";

        /// <summary>Maps the routes on the authorized group.</summary>
        public static void Map(RouteGroupBuilder group, GatewayState state)
        {
            if (state.Lookups.TryGetValue("Zentelin", out var seeded))
                Actions.AddRange(seeded.Select(a => (JObject)a.DeepClone()));

            group.MapGet("ZentelinMobileApp/GetZentelinDocumentActions", (HttpContext context, string empID) =>
            {
                var user = context.Caller();
                lock (state)
                    return GatewayServer.Reply(Actions.Where(a => (string)a["To"] == user.Code && !(bool)a["IsClosed"]).Select(a => new JObject
                    {
                        ["DocumentID"] = a["DocumentID"],
                        ["ActionID"] = a["ActionID"],
                        ["TypeID"] = a["TypeID"],
                        ["Title"] = a["Title"],
                        ["DocNo"] = a["DocNo"],
                        ["DocType"] = a["DocumentTypeDescription"],
                        ["RequestEN"] = a["Title"],
                        ["SentToName"] = a["SentToName"],
                        ["IsClosed"] = "false",
                    }).ToList());
            });

            group.MapGet("ZentelinMobileApp/GetZentelinActionDetails", (HttpContext context, string documentId, string actionId) =>
            {
                lock (state)
                    return Find(context.Caller(), documentId, actionId) is { } action
                        ? GatewayServer.Reply(action)
                        : GatewayServer.Reply(null, 404, $"No document {documentId} for you.");
            });

            group.MapGet("ZentelinMobileApp/GetZentelinAttachment", (HttpContext context, int attachmentId) =>
            {
                var user = context.Caller();
                lock (state)
                {
                    var action = Actions.FirstOrDefault(a => (string)a["To"] == user.Code && a["Attachement"].Any(t => (int)t["AttachmentID"] == attachmentId));
                    if (action == null)
                        return GatewayServer.Reply(null, 404, $"No attachment {attachmentId} for you.");
                    var pdf = (string)action["Attachement"].First(t => (int)t["AttachmentID"] == attachmentId)["ContentType"] == "application/pdf";
                    return GatewayServer.Reply(pdf ? Convert.ToBase64String(Pdf((string)action["Title"])) : Png);
                }
            });

            group.MapPost("ZentelinMobileApp/CloseOpenZentelinAction", async (HttpContext context) =>
            {
                var body = await GatewayServer.Body<JObject>(context.Request);
                var user = context.Caller();
                lock (state)
                {
                    var action = Find(user, (string)body?["documentId"], (string)body?["actionId"]);
                    if (action == null || (string)body["userId"] != user.Code)
                        return GatewayServer.Reply(null, 404, "No such document for you.");
                    var close = (bool)body["closeValue"];
                    action["IsClosed"] = close;
                    ((JArray)action["OldComments"]).Add(new JObject
                    {
                        ["SentFromName"] = user.FullName,
                        ["SentToName"] = action["SentFromName"],
                        ["Comments"] = $"{(close ? "Closed" : "Re-opened")}: {body["reasonNotes"]}",
                    });
                    return GatewayServer.Reply("OK", 200, close ? "Closed." : "Re-opened.");
                }
            });
        }

        private static JObject Find(Employee user, string documentId, string actionId) =>
            Actions.FirstOrDefault(a => (string)a["To"] == user.Code && (string)a["DocumentID"] == documentId && (string)a["ActionID"] == actionId);

        /// <summary>A one-page PDF with the document's title.</summary>
        private static byte[] Pdf(string title)
        {
            var document = new PdfDocument();
            var page = document.AddPage();
            using (var gfx = XGraphics.FromPdfPage(page))
                gfx.DrawString(title, new XFont("DejaVu Sans", 14), XBrushes.Black, new XPoint(50, 80));
            using var stream = new MemoryStream();
            document.Save(stream);
            return stream.ToArray();
        }
    }
}
