/*
 * Drives the salary certificate request as employee 1005. A first attempt with no addressee is
 * refused and shows no PDF. One Arabic and one English certificate are then each shown and saved.
 * The saved PDF files in the app data folder are read back as text with PdfPig and checked for the
 * employee's name, the salary amount and each addressee.
 */
namespace InternalMobileMAUI.Tests;

public class SalaryCertificateTests
{
    [Fact]
    public void AnEmployeeGetsTheCertificateInArabicAndInEnglishAndSavesEachOnTheDevice()
    {
        var host = FacilitiesMaintenanceTests.SignIn("1005");
        Session.FromServices(host, "Salary certificate");
        host.Execute("tap newRequest");
        host.Execute("tap arabic");
        host.Execute("tap show");
        Assert.Contains("Write whom the certificate is addressed to.", FacilitiesMaintenanceTests.Until(host, "addressed to."));
        Assert.DoesNotContain("#pdf", host.Screen());
        host.Execute("tap OK");
        host.Execute("back");

        foreach (var (language, to) in new[] { ("arabic", "Arab National Bank"), ("english", "Embassy of Canada") })
        {
            host.Execute("tap newRequest");
            host.Execute($"type to {to}");
            host.Execute($"tap {language}");
            host.Execute("type idNo 1012345678");
            host.Execute("tap show");
            Assert.Contains("#pdf", FacilitiesMaintenanceTests.Until(host, "#pdf"));
            host.Execute("tap save");
            Assert.Contains("The file was saved on the device.", FacilitiesMaintenanceTests.Until(host, "[alert]"));
            host.Execute("tap OK");
        }

        // Orders by the length of the path string, not the file size. The assertions below expect
        // the Arabic certificate at index 0 and the English one at index 1.
        var texts = Directory.GetFiles(Microsoft.Maui.Storage.FileSystem.AppDataDirectory, "*.pdf").OrderBy(file => file.Length)
            .Select(file => string.Concat(UglyToad.PdfPig.PdfDocument.Open(file).GetPages().Select(page => page.Text))).ToList();
        // Exactly two files must exist, so the refused first attempt must not have saved one.
        Assert.Equal(2, texts.Count);
        Assert.All(texts, text => Assert.Contains("Faisal Omar", text));
        Assert.All(texts, text => Assert.Contains("8,500.00", text));
        Assert.Contains("Arab National Bank", texts[0]);
        Assert.Contains("ةداهش", texts[0]);
        Assert.Contains("Embassy of Canada", texts[1]);
        Assert.Contains("Salary certificate", texts[1]);
    }
}
