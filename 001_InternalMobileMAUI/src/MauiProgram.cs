using InternalMobileMAUI.Constants;
using InternalMobileMAUI.Interfaces;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.Notification;
using InternalMobileMAUI.Models.ValidationModels;
using InternalMobileMAUI.Profiles;
using InternalMobileMAUI.Services;
using InternalMobileMAUI.Services.System;
using InternalMobileMAUI.Services.Validators;
using InternalMobileMAUI.ViewModels;
using InternalMobileMAUI.Views;
using Microsoft.Extensions.Logging;
using Mopups.Hosting;
using Newtonsoft.Json;
using Plugin.Firebase.Auth;
using Plugin.Firebase.CloudMessaging;
using Plugin.Firebase.Crashlytics;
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
