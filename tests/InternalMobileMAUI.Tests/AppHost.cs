using Microsoft.Maui.Host;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace InternalMobileMAUI.Tests;

/// <summary>
/// Starts the app as the phone does, on the host stand-in, with its own empty data folder.
/// </summary>
public static class AppHost
{
    public static HostApp Start()
    {
        var folder = Path.Combine(Path.GetTempPath(), "imm-tests", Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable("HOST_DATA_DIR", folder);
        Task.Run(GatewayHost.Start).GetAwaiter().GetResult();
        return HostApp.Start(MauiProgram.CreateMauiApp);
    }
}
