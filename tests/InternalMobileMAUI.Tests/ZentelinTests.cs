/*
 * End-to-end tests of closing and re-opening a document, and of Home when its document list cannot
 * be fetched. Each scenario signs employee 1001 in through Home, waits for the asynchronously
 * loaded data and drives the screens by tapping and typing through the host. The document service
 * is resolved from the Prism container so that its list can be checked directly, apart from the
 * screens.
 */
using InternalMobileMAUI.Services;
using Microsoft.Maui.Host;
using Prism.Ioc;

namespace InternalMobileMAUI.Tests;

public class ZentelinTests
{
    /// <summary>
    /// Signs the employee in and opens document 7001 from Home's list of documents.
    /// </summary>
    private static HostApp FromHome()
    {
        var (host, home) = HomeTests.OpenHome("1001");
        // The null-conditional check stays false until the list has loaded, so Single below never
        // runs on an empty or missing source.
        Session.Until(host, () => home.ZentelinSource?.Count > 0);
        // Tapping the document number opens that document. Waiting for the close/open control
        // confirms its page is shown.
        host.Execute($"tap {home.ZentelinSource.Single(z => z.DocumentId == "7001").docNo}");
        FacilitiesMaintenanceTests.Until(host, "#closeOpen");
        return host;
    }

    [Fact]
    public void AnEmployeeClosesADocumentWithANoteAndReopensIt()
    {
        var host = FromHome();
        var zentelin = ContainerLocator.Container.Resolve<IZentelinService>();
        // This asks the service directly whether 7001 is still among employee 1001's open document
        // actions.
        bool Listed() => Session.Wait(host, zentelin.GetZentelinDocumentActions("1001")).Any(a => a.DocumentId == "7001");

        foreach (var (notes, listed) in new[] { ("Figures agreed", false), ("Figures to be revised", true) })
        {
            // No screen lists a closed document, so it is re-opened on its page opened by name.
            if (listed)
                Session.Open(host, "ZentelinTreatmentDetailsPage", ("zentelin", Session.Wait(host, zentelin.GetZentelinActionDetails("7001", "1", "1"))));
            // The state shown before the tap must match the pass: not closed on the first pass,
            // closed on the second.
            Assert.Contains($"Closed: {listed}", host.Screen());
            host.Execute($"type notes {notes}");
            host.Execute("tap closeOpen");
            FacilitiesMaintenanceTests.Until(host, "[toast] OK");
            Assert.Equal(listed, Listed());
        }

        // Opening the document again from Home checks that both notes were kept in its history.
        host = FromHome();
        host.Execute("tap explain");
        var screen = host.Screen();
        Assert.Contains("Closed: Figures agreed", screen);
        Assert.Contains("Re-opened: Figures to be revised", screen);
    }

    [Fact]
    public void WhenTheDocumentsCannotBeReadHomeListsNoneAndStillShowsTheAnnouncements()
    {
        // Only the document-actions request fails. The announcements are fetched through other
        // calls that still succeed.
        GatewayHost.Fails = context => context.Request.Path.Value.EndsWith("GetZentelinDocumentActions");
        var (host, home) = HomeTests.OpenHome("1001");
        Session.Until(host, () => home.Notifications != null);
        // The hook is static, so it is reset once Home has loaded to keep the failure out of later
        // tests.
        GatewayHost.Fails = null;

        Assert.NotEmpty(home.Notifications);
        Assert.True(home.IsEmptyZentelin);
    }
}
