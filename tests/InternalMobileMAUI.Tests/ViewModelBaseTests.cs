/*
 * Tests of the shared view-model behaviour against a started in-process host. Each test opens the
 * warning page through the Prism navigation service and pumps the dispatcher so that the page and
 * its binding context exist. It then drives the view model's commands and answers each dialog by
 * tapping a button through the host. Picked files are supplied by setting an environment variable
 * before the pick command runs.
 */
using InternalMobileMAUI.Constants;
using InternalMobileMAUI.Settings;
using InternalMobileMAUI.ViewModels;
using InternalMobileMAUI.Views;
using Microsoft.Maui.Host;
using Prism.Ioc;
using Prism.Navigation;

namespace InternalMobileMAUI.Tests;

/// <summary>
/// The rules of the view-model base that the jobs rest on: a view model built with its services,
/// the confirmation dialog's answer, and the attachment rules.
/// </summary>
public class ViewModelBaseTests
{
    private static (HostApp host, ViewModelBase vm) OpenWarningPage()
    {
        var host = AppHost.Start();
        // The navigation task is discarded. The pump below lets it run before the page's binding
        // context is read.
        _ = ContainerLocator.Container.Resolve<INavigationService>().NavigateAsync(Screens.WarningPage);
        host.Dispatcher.Pump();
        return (host, (ViewModelBase)host.CurrentPage.BindingContext);
    }

    private static string CreateFile(string name, int length)
    {
        // A new GUID folder for each file keeps same-named files from different calls apart and
        // leaves the given name as the picked file's name.
        var path = Path.Combine(Path.GetTempPath(), "imm-tests", Guid.NewGuid().ToString("N"), name);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        // The content is zero bytes, and the length sets the size that the attachment rules check.
        File.WriteAllBytes(path, new byte[length]);
        return path;
    }

    private static void Pick(HostApp host, ViewModelBase vm, params string[] files)
    {
        // The paths are joined with the platform path separator so that several files arrive in
        // one pick.
        Environment.SetEnvironmentVariable("HOST_PICK_FILES", string.Join(Path.PathSeparator, files));
        vm.PickFileCommand.Execute();
        host.Dispatcher.Pump();
    }

    [Theory]
    [InlineData("OK", false)]
    [InlineData("Cancel", true)]
    public void TheLogoutConfirmationIsAnsweredByItsButtons(string button, bool signedIn)
    {
        var (host, vm) = OpenWarningPage();
        // This is set after the page opens so that the logout starts from a signed-in state.
        Setting.IsLoggedIn = true;

        vm.LogoutCommand.Execute();
        Assert.Contains("Do you want to log out?", host.Screen());
        host.Execute($"tap {button}");

        // OK signs the user out and leaves the warning page. Cancel keeps the user signed in and
        // on that page.
        Assert.Equal(signedIn, Setting.IsLoggedIn);
        Assert.Equal(signedIn, host.CurrentPage is WarningPage);
    }

    [Fact]
    public void AnyAllowedFileWithin8MBIsAttachedAndRemovedOnConfirmation()
    {
        var (host, vm) = OpenWarningPage();

        // The PNG is 8 × 1048576 + 524288 = 8912896 bytes, half a megabyte over the limit. The
        // 1000-byte PDF is within it.
        Pick(host, vm, CreateFile("leave.pdf", 1000), CreateFile("scan.png", 8 * 1048576 + 524288));
        // The size warning appears asynchronously, so the screen is polled until it shows,
        // matching the message's own spelling.
        Session.Until(host, () => host.Screen().Contains("exceded"));
        Assert.Contains("scan.png exceded 8MB", host.Screen());
        host.Execute("tap OK");
        var pdf = Assert.Single(vm.AttachmentsList);
        Assert.Equal(".pdf", pdf.FileType);

        vm.RemoveAttachmentCommand.Execute(pdf);
        // Removal also asks for confirmation. OK must empty both the displayed list and the
        // underlying attachments.
        host.Execute("tap OK");

        Assert.Empty(vm.AttachmentsList);
        Assert.Empty(vm.Attachments);
    }

    [Fact]
    public void OnlyFiveFilesAreAttached()
    {
        var (host, vm) = OpenWarningPage();

        // Six text files of 10 to 60 bytes are all far under the size limit, so only the count
        // rule can reject one.
        Pick(host, vm, Enumerable.Range(1, 6).Select(i => CreateFile($"note{i}.txt", 10 * i)).ToArray());

        Session.Until(host, () => host.Screen().Contains("Only 5"));
        Assert.Contains("Only 5 No of File can be attached", host.Screen());
        Assert.Equal(5, vm.Attachments.Count);
    }
}
