/*
 * Starts the app and checks its screens and console: the policy page, then the login page, a
 * gateway answer that arrives while the console loop waits for input, a fingerprint prompt on
 * restart once enabled in settings, and the exception log file. The console test feeds host.Run
 * through an anonymous pipe from a background task and captures its output in a synchronized
 * writer.
 */
using System.IO.Pipes;
using InternalMobileMAUI.Views;
using Microsoft.Maui.Host;

namespace InternalMobileMAUI.Tests;

public class StartTests
{
    [Fact]
    public void StartingTheAppShowsTheLoginPage()
    {
        var host = AppHost.Start();
        Assert.IsType<PrivacyPolicyPage>(host.CurrentPage);
        host.Execute("tap accept");

        Assert.IsType<LoginPage>(host.CurrentPage);
        host.Execute("type userName 1001");
        Assert.Contains("'1001'", host.Screen());
    }

    [Fact]
    public void ALateGatewayAnswerIsShownWhileTheConsoleWaitsForACommand()
    {
        var host = AppHost.Start();
        host.Execute("tap accept");
        host.Execute("type userName 1001");
        host.Execute("type password Pass@1001");
        var text = new StringWriter();
        var output = TextWriter.Synchronized(text);
        using var keys = new AnonymousPipeServerStream(PipeDirection.Out);
        using var input = new StreamReader(new AnonymousPipeClientStream(PipeDirection.In, keys.ClientSafePipeHandle));
        _ = Task.Run(() =>
        {
            using var typing = new StreamWriter(keys) { AutoFlush = true };
            typing.WriteLine("tap login");
            // Locks the synchronized wrapper, the object its own writes lock on, so reading the
            // StringWriter never overlaps a write. After the message appears or ten seconds pass,
            // the task ends, and disposing the writer closes the pipe and ends the host's input.
            SpinWait.SpinUntil(() => { lock (output) return text.ToString().Contains("The verification code has been sent."); }, 10000);
        });
        // This static delay makes the gateway answer half a second late. The finally block resets
        // it to zero so later tests are not slowed.
        GatewayHost.Delay = TimeSpan.FromMilliseconds(500);
        try
        {
            host.Run(input, output);
        }
        finally
        {
            GatewayHost.Delay = TimeSpan.Zero;
        }

        // The page header must be followed by the alert with no '=' in between, which puts the
        // alert under the verification page's section.
        Assert.Matches(@"\[VerificationCodePage\] ====\n[^=]*\[alert\] [^\n]*The verification code has been sent\.", text.ToString());
    }

    [Fact]
    public void WithFingerprintSignInOnARestartAsksTheSensorAndOnlyARecognisedTouchOpensHome()
    {
        var (host, _) = HomeTests.OpenHome("1001");
        host.Execute("tap menu");
        host.Execute("tap settings");
        host.Execute("tap fingerprint");
        host.Execute("tap accept");

        var again = HostApp.Start(MauiProgram.CreateMauiApp);
        Assert.Contains("[alert] PRO Mobile: Access requires fingerprint/face authentication [Touch sensor] [Cancel]", again.Screen());
        again.Execute("tap Cancel");
        again.Execute("tap accept");
        Assert.IsType<LoginPage>(again.CurrentPage);
        again = HostApp.Start(MauiProgram.CreateMauiApp);
        again.Execute("tap Touch sensor");
        Assert.IsType<HomePage>(again.CurrentPage);
    }

    [Fact]
    public void AnExceptionIsWrittenOnceWithTheNewestOnTop()
    {
        AppHost.Start();
        var first = new InvalidOperationException("first");

        App.CreateExceptionFile(first);
        // The same exception written twice must appear once. Splitting on its marker gives 2 parts
        // only when the marker occurs exactly once.
        App.CreateExceptionFile(first);
        App.CreateExceptionFile(new ArgumentException("second"));

        var text = File.ReadAllText(Path.Combine(FileSystem.AppDataDirectory, ConstantConfig.ExceptionFilesFolderName, ConstantConfig.ExceptionContentFile));
        Assert.Equal(2, text.Split("System.InvalidOperationException_first").Length);
        Assert.True(text.IndexOf("System.ArgumentException_second") < text.IndexOf("System.InvalidOperationException_first"));
    }
}
