using InternalMobileMAUI.Services;
using Prism.Ioc;

namespace InternalMobileMAUI.Tests;

public class ZentelinTests
{
    [Fact]
    public void AnEmployeeClosesADocumentWithANoteAndReopensIt()
    {
        var host = FacilitiesMaintenanceTests.SignIn("1001");
        var zentelin = ContainerLocator.Container.Resolve<IZentelinService>();
        bool Listed() => Session.Wait(host, zentelin.GetZentelinDocumentActions("1001")).Any(a => a.DocumentId == "7001");
        Assert.True(Listed());

        foreach (var (notes, listed) in new[] { ("Figures agreed", false), ("Figures to be revised", true) })
        {
            Session.Open(host, "ZentelinTreatmentDetailsPage", ("zentelin", Session.Wait(host, zentelin.GetZentelinActionDetails("7001", "1", "1"))));
            Assert.Contains($"Closed: {listed}", host.Screen());
            host.Execute($"type notes {notes}");
            host.Execute("tap closeOpen");
            FacilitiesMaintenanceTests.Until(host, "[toast] OK");
            Assert.Equal(listed, Listed());
        }

        Session.Open(host, "ZentelinExplainPage", ("zentelin", Session.Wait(host, zentelin.GetZentelinActionDetails("7001", "1", "1"))));
        var screen = host.Screen();
        Assert.Contains("Closed: Figures agreed", screen);
        Assert.Contains("Re-opened: Figures to be revised", screen);
    }
}
