using Gateway;

namespace InternalMobileMAUI.Tests;

/// <summary>
/// Starts the gateway stand-in once, in-process on a free port of 127.0.0.1, and points the app at
/// it through API_BASE_ADDRESS (read when RestClient builds its HttpClient).
/// </summary>
public static class GatewayHost
{
    private static readonly Lazy<Task<string>> started = new(async () =>
    {
        var address = await GatewayServer.StartAsync() + GatewayServer.BasePath;
        Environment.SetEnvironmentVariable("API_BASE_ADDRESS", address);
        return address;
    });

    public static Task<string> Start() => started.Value;
}
