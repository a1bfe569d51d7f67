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

    private static void AddHandlers()
    {
    }
    public static async void RegisterServicesPages(IContainerRegistry containerRegistry)
    {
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
