using InternalMobileMAUI.Constants;
namespace InternalMobileMAUI.Tests;

public class J5ScratchTests
{
    [Fact]
    public void Scratch()
    {
        var log = "";
        void Do(Microsoft.Maui.Host.HostApp h, string c) { try { h.Execute(c); h.Dispatcher.Pump(500); } catch (Exception e) { log += "! " + e.Message + "\n"; } log += "> " + c + "\n" + h.Screen(); }
        var host = Session.SignIn("1001");
        Session.Open(host, Screens.RequestsPage);
        log += host.Screen();
        Do(host, "tap loadMore");
        Do(host, "tap filter");
        Do(host, "pick status 1");
        Do(host, "tap apply");
        Do(host, "tap filter");
        Do(host, "tap apply");
        var line = host.Screen().Split('\n').First(l => l.Contains("Label: #"));
        Do(host, "tap " + line.Split(": ")[1].Trim());
        Do(host, "tap Stages");
        Do(host, "tap Guide");
        Do(host, "tap open");
        Do(host, "back");
        File.WriteAllText("/tmp/j5/scratch.txt", log);
    }
}
