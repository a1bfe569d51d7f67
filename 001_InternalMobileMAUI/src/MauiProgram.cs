using InternalMobileMAUI.Constants;
using InternalMobileMAUI.Interfaces;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.Notification;
using InternalMobileMAUI.Services;
using InternalMobileMAUI.Services.System;
using InternalMobileMAUI.ViewModels;
using InternalMobileMAUI.Views;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Prism.DryIoc;
using Prism.Ioc;
using Prism.Navigation;

namespace InternalMobileMAUI;

public static class MauiProgram
{
    #region Object
    public static IVersionControlService vCntrl;
    #endregion

    #region Helper Methods

    /// <summary>
    /// Builds the app: Prism's container with the services and pages, and the first page, which is
    /// the Login page unless a signed-in user is stored.
    /// </summary>
    public static MauiApp CreateMauiApp()
    {
        var builder = MauiApp.CreateBuilder();
        builder.UseMauiApp<App>()
            .UsePrism(prism => prism
                .RegisterTypes(RegisterServicesPages)
                .CreateWindow(async (container, navigationService) =>
                {
                    App.Container = container;
                    var signedIn = Preferences.Default.Get(nameof(SettingFilesNames.UserDetails), default(string)) is not null;
                    await navigationService.NavigateAsync(signedIn ? Screens.HomePage : Screens.LoginPage);
                }));
        builder.Services.AddTransient<NavigationPage>();
        AddHandlers();
        return builder.Build();
    }

    private static void AddHandlers()
    {
    }
    public static async void RegisterServicesPages(IContainerRegistry containerRegistry)
    {
        containerRegistry.RegisterSingleton<IAuthenticationService, AuthenticationService>();
        containerRegistry.RegisterSingleton<INotificationService, NotificationService>();
        containerRegistry.RegisterSingleton<IVersionControlService, VersionControlService>();
        containerRegistry.RegisterSingleton<IWorkflowService, WorkflowService>();
        containerRegistry.RegisterForNavigation<LoginPage>(Screens.LoginPage);
        containerRegistry.RegisterForNavigation<PrivacyPolicyPage>(Screens.PrivacyPolicyPage);
    }

    /// <summary>
    /// Removes every stored SessionToken, so no session remains for the next launch.
    /// </summary>
    public static void Logout()
    {
        DataRetriever.Instance.DeleteAll<SessionToken>();
    }


    #endregion
}
