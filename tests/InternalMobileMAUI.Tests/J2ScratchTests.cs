using Plugin.Firebase.CloudMessaging;
namespace InternalMobileMAUI.Tests;
public class J2ScratchTests
{
    [Fact]
    public void Scratch()
    {
        var (host, _) = HomeTests.OpenHome("1001");
        host.Dispatcher.Dispatch(() => CrossFirebaseCloudMessaging.Current.OnNotificationReceived(new FCMNotification(new Dictionary<string, string> { ["my_message"] = "Your leave was approved." })));
        host.Dispatcher.Pump(500);
        File.WriteAllText("/tmp/j2/scratch.txt", host.Screen());
    }
}
