// Stand-in for the organisation's back-end gateway: salary certificates (ApiRoutes.SalaryCertification),
// kept in GatewayState.Requests, and the certificate itself as a PDF (the report server).
using Newtonsoft.Json.Linq;
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;
using static Gateway.Routes.WorkflowRequests;

namespace Gateway.Routes
{
    /// <summary>
    /// An employee asks for a certificate (addressee LetterTo, IsArabic, IDNo); it is issued at once.
    /// The report is a one-page PDF in the certificate's language with the employee's name, job,
    /// salary (Lookups.Salaries by code) and the addressee; without a request id it is the caller's
    /// latest certificate.
    /// </summary>
    public static class SalaryRoutes
    {
        private const string Code = "SalaryCertification";

        /// <summary>Maps the routes on the authorized group.</summary>
        public static void Map(RouteGroupBuilder group, GatewayState state)
        {
            group.MapPost("SalaryCertification/NewRequest", async (HttpContext context) =>
            {
                var certificate = (await GatewayServer.Body<JObject>(context.Request))?["RequestInfo"] as JObject;
                var user = context.Caller();
                if (string.IsNullOrWhiteSpace((string)certificate?["LetterTo"]))
                    return GatewayServer.Reply(false, 400, "Write whom the certificate is addressed to.");
                lock (state)
                {
                    var request = Add(state, user, Code, "Salary certificate", Approved);
                    certificate["RequestId"] = (int)request["RequestId"];
                    request["Certificate"] = certificate;
                    return GatewayServer.Reply(true, 200, "Success");
                }
            });

            group.MapGet("SalaryCertification/GetDetails", (HttpContext context, string requestId) =>
            {
                lock (state)
                    return Certificate(state, context.Caller(), requestId) is { } request
                        ? GatewayServer.Reply(request["Certificate"])
                        : GatewayServer.Reply(null, 404, $"No salary certificate {requestId}.");
            });

            group.MapGet("SalaryCertification/GetReport", (HttpContext context, string requestId) =>
            {
                var user = context.Caller();
                lock (state)
                    return Certificate(state, user, requestId) is { } request
                        ? Results.File(Pdf(user, (decimal)state.Lookups["Salaries"][user.Code], (JObject)request["Certificate"]), "application/pdf")
                        : Results.NotFound($"No salary certificate {requestId}.");
            });
        }

        /// <summary>The caller's certificate with that number, or the latest when none is given.</summary>
        private static JObject Certificate(GatewayState state, Employee user, string requestId) =>
            state.Requests.LastOrDefault(r => (string)r["ServiceCode"] == Code && (string)r["RequestedByPvID"] == user.Code
                && (string.IsNullOrEmpty(requestId) || (string)r["RequestId"] == requestId));

        /// <summary>The certificate page, its labels in Arabic (right to left) or English.</summary>
        private static byte[] Pdf(Employee user, decimal salary, JObject certificate)
        {
            var arabic = (bool)certificate["IsArabic"];
            var lines = new (string Label, string Value)[]
            {
                (arabic ? "شهادة راتب" : "Salary certificate", ""),
                (arabic ? "إلى" : "To", (string)certificate["LetterTo"]),
                (arabic ? "نشهد بأن الموظف" : "This is to certify that", user.FullName),
                (arabic ? "رقم الهوية" : "ID number", (string)certificate["IDNo"]),
                (arabic ? "المسمى الوظيفي" : "Job title", user.JobTitle),
                (arabic ? "الراتب الشهري" : "Monthly salary", salary.ToString("N2")),
                (arabic ? "التاريخ" : "Date", DateTime.Today.ToString("yyyy-MM-dd")),
            };
            var document = new PdfDocument();
            var page = document.AddPage();
            using (var gfx = XGraphics.FromPdfPage(page))
            {
                var font = new XFont("DejaVu Sans", 12, XFontStyle.Regular, new XPdfFontOptions(PdfFontEncoding.Unicode));
                for (var i = 0; i < lines.Length; i++)
                {
                    var row = new XRect(50, 60 + i * 28, page.Width - 100, 20);
                    gfx.DrawString(arabic ? string.Concat(lines[i].Label.Reverse()) : lines[i].Label, font, XBrushes.Black, row, arabic ? XStringFormats.TopRight : XStringFormats.TopLeft);
                    gfx.DrawString(lines[i].Value ?? "", font, XBrushes.Black, row, arabic ? XStringFormats.TopLeft : XStringFormats.TopRight);
                }
            }
            using var stream = new MemoryStream();
            document.Save(stream);
            return stream.ToArray();
        }
    }
}
