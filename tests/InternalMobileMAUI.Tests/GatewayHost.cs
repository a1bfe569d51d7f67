using Gateway;
using Microsoft.AspNetCore.Http;

namespace InternalMobileMAUI.Tests;

/// <summary>
/// Starts the gateway stand-in once, in-process on a free port of 127.0.0.1, and points the app at
/// it through API_BASE_ADDRESS (read when RestClient builds its HttpClient).
/// </summary>
public static class GatewayHost
{
    private static readonly Lazy<Task<string>> started = new(async () =>
    {
        var app = GatewayServer.Build(["--urls", "http://127.0.0.1:0"]);
        State = app.Services.GetRequiredService<GatewayState>();
        app.Use(next => async context =>
        {
            await Task.Delay(Delay);
            if (Fails?.Invoke(context) == true)
                context.Response.StatusCode = 500;
            else
                await next(context);
        });
        var address = await GatewayServer.StartAsync(app) + GatewayServer.BasePath;
        Environment.SetEnvironmentVariable("API_BASE_ADDRESS", address);
        Environment.SetEnvironmentVariable("FIREBASE_URL", address[..^GatewayServer.BasePath.Length] + "/firebase");
        return address;
    });

    /// <summary>
    /// The gateway's state, for arranging what a test starts from.
    /// </summary>
    public static GatewayState State { get; private set; }

    /// <summary>
    /// How long the gateway waits before it answers each request, for a test of a slow network.
    /// </summary>
    public static TimeSpan Delay { get; set; }

    /// <summary>
    /// Sees each request first; those it returns true for fail (HTTP 500 with no body), for a
    /// test of a failed call.
    /// </summary>
    public static Func<HttpContext, bool> Fails { get; set; }

    public static Task<string> Start() => started.Value;
}
