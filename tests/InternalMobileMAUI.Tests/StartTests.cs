using InternalMobileMAUI.Views;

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
    public void AnExceptionIsWrittenOnceWithTheNewestOnTop()
    {
        AppHost.Start();
        var first = new InvalidOperationException("first");

        App.CreateExceptionFile(first);
        App.CreateExceptionFile(first);
        App.CreateExceptionFile(new ArgumentException("second"));

        var text = File.ReadAllText(Path.Combine(FileSystem.AppDataDirectory, ConstantConfig.ExceptionFilesFolderName, ConstantConfig.ExceptionContentFile));
        Assert.Equal(2, text.Split("System.InvalidOperationException_first").Length);
        Assert.True(text.IndexOf("System.ArgumentException_second") < text.IndexOf("System.InvalidOperationException_first"));
    }
}
