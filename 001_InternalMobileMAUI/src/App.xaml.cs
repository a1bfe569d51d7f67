/*
 * Holds the app-wide static state and helpers that pages and services reach through App. The Prism
 * container arrives through Container when MauiProgram creates the window, and Restart later
 * resolves the navigation service from it. A lazily built AppHelper supplies the notification,
 * user and error controllers used by the lifecycle handlers and by exception reporting. On start
 * the badge counter is reset, and on resume a stored user's details are refreshed in the
 * background. CreateExceptionFile writes each new exception, newest first, to one file under app
 * data and then reports it to the admin.
 */
using InternalMobileMAUI.Enums;
using InternalMobileMAUI.Interfaces;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.Notification;
using InternalMobileMAUI.Services.System;
using InternalMobileMAUI.Views;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Prism.Ioc;

namespace InternalMobileMAUI;

public partial class App : Application
{
    #region Fields

    /// <summary>
    /// Guards the read-then-write in CreateExceptionFile, so two threads reporting at once cannot
    /// each read the old text and then overwrite the other's record.
    /// </summary>
    public static readonly object exceptionFileLock = new();
    /// <summary>
    /// Only written, through Container, from MauiProgram's CreateWindow callback; Restart resolves
    /// from it, so Restart must not run before a window has been created.
    /// </summary>
    private static IContainerProvider _container;

    public static IContainerProvider Container
    {
        set => _container = value;
    }

    public static OTPMessage OTPMsgLogin;
    public static OTPMessage OTPMsgRstPwd;

    /// <summary>
    /// Builds the AppHelper through its parameterless constructor on the first AppInstance access,
    /// not at type load; Lazy's default mode makes that single creation thread-safe.
    /// </summary>
    private static readonly Lazy<AppHelper> app = new();

    #endregion

    #region Properties

    /// <summary>
    /// The fingerprint pages' labels by key.
    /// </summary>
    public static IReadOnlyDictionary<string, string> Labels { get; } = new Dictionary<string, string>
    {
        ["Sorry"] = "Sorry",
        ["Close"] = "Close",
        ["Office"] = "At the office",
        ["HomeService"] = "Home service",
        ["Acceptance"] = "Acceptance",
        ["Accepted"] = "Accepted",
        ["Rejected"] = "Rejected",
        ["Rejection"] = "Rejection",
        ["btnFinger"] = "Book fingerprint",
        ["btnReject"] = "Reject",
        ["WaitingForApprovalFromTheImmediateSupervisor"] = "Waiting for approval from the immediate supervisor",
    };

    public static string VersionName { get; }

    public static string VersionNum { get; }

    public static string Year { get; }

    public static FlowDirection FlowDirection { get; }

    public static string App_Name { get; }

    /// <summary>
    /// True while the app's culture is Arabic (any region).
    /// </summary>
    public static bool CurrentCultureIsArabic => LanguageManager.Instance.CurrentLanguageCode == "ar";
    /// <summary>
    /// The page the app shows.
    /// </summary>
    public static Page CurrentPage => Current.Windows[0].Page;
    /// <summary>
    /// The signed-in employee, as the sender of workflow actions.
    /// </summary>
    public static string SenderId => Settings.Setting.UserPV;

    #endregion

    #region Constructors

    public App()
    {
        InitializeComponent();
    }

    public App(NavigationPage navigationPage)
    {
        InitializeComponent();
        // The bar colour is set before the page becomes MainPage, so the first frame already shows
        // it.
        navigationPage.BarBackgroundColor = Color.FromArgb("#FFFFFF");
        MainPage = navigationPage;
    }

    #endregion

    #region Life Cycle Methods

    protected override async void OnStart()
    {
        // Clears the app badge count every time the app starts.
        await AppInstance.NotiCntrl.ResetingBadgeCounter();
    }

    protected override async void OnSleep()
    {
        try
        {
        }
        catch (Exception ex)
        {
            App.Current?.Dispatcher.Dispatch(async () => await App.Current.MainPage!.DisplayAlert("Warning", "No internet is available, Please check your connection.", AppResources.Ok));
        }
    }

    protected override void OnResume()
    {
        // A stored UserDetails preference is the same signed-in test that Restart and MauiProgram
        // use; without one there is no user to refresh.
        if (Preferences.Default.Get(nameof(SettingFilesNames.UserDetails), default(string)) is not null)
        {
            // Runs off the UI thread and is not awaited, so OnResume returns before the refresh
            // ends.
            Task.Run(async () => await AppInstance.CurrentUser.UpdateUserInfo());
        }
    }

    #endregion

    #region Private Methods

    private static AppHelper AppInstance
    {
        get => app.Value;
    }

    #endregion

    #region Public Methods
    /// <summary>
    /// The time of day shown to the user, e.g. "02:30 PM" ("02:30 م" in Arabic).
    /// </summary>
    public static string GetTime(DateTime date) => date.ToString("hh:mm tt", System.Globalization.CultureInfo.CurrentCulture);

    /// <summary>
    /// Starts the app's flow again from its first page: Home while a signed-in user and a session
    /// token are stored, else the Login page.
    /// </summary>
    public static async void Restart()
    {
        // Both parts must hold: a stored user without a non-empty "token" in secure storage counts
        // as signed out and goes to Login.
        var signedIn = Preferences.Default.Get(nameof(SettingFilesNames.UserDetails), default(string)) is not null
            && !string.IsNullOrEmpty(await SecureStorage.Default.GetAsync("token"));
        // The leading "/" makes this an absolute navigation that replaces the whole stack, so Back
        // cannot return to the pages open before the restart.
        await _container.Resolve<Prism.Navigation.INavigationService>().NavigateAsync("/" + (signedIn ? Constants.Screens.HomePage : Constants.Screens.LoginPage));
    }

    public static void Close()
    {
        App.Current!.Quit();
    }

    public static void EnableCaptureScreen()
    {
    }

    public static void DisableCaptureScreen()
    {
    }

    public static void StopCaptureSms()
    {
        SmsConfirmationServices.StopReceiver();
    }

    public static void CreateExceptionFile(Exception ex)
    {
        if (ex == null)
        {
            return;
        }

        // One record is a header with the time, type and message, the exception as JSON, and a
        // separator: "+".PadLeft(48, '=') gives 47 '=' followed by '+'.
        string newContent = $"[Exception]{DateTime.Now} {ex.GetType()}_{ex.Message}{Environment.NewLine}" +
                            $"{JsonConvert.SerializeObject(ex)}{Environment.NewLine}" +
                            $"{"+".PadLeft(48, '=')}{Environment.NewLine}";
        string oldContent = string.Empty;
        string filePath = Path.Combine(FileSystem.AppDataDirectory, ConstantConfig.ExceptionFilesFolderName, ConstantConfig.ExceptionContentFile);

        // The folder is created outside the lock; CreateDirectory does nothing when it already
        // exists, so a race here is harmless.
        if (!Directory.Exists(Path.GetDirectoryName(filePath)))
        {
            Directory.CreateDirectory(Path.GetDirectoryName(filePath)!);
        }

        lock (exceptionFileLock)
        {
            try
            {
                if (File.Exists(filePath))
                {
                    oldContent = File.ReadAllText(filePath);
                    // A record counts as a repeat when its "Type_Message" text appears anywhere in
                    // the file, e.g. a second System.NullReferenceException with the same message.
                    // It returns here, so a repeat is neither written nor reported to the admin.
                    if (oldContent.Contains($"{ex.GetType()}_{ex.Message}"))
                    {
                        return;
                    }
                }

                // The new record goes in front of the old text and the whole file is rewritten, so
                // the newest exception is always at the top.
                File.WriteAllText(filePath, $"{newContent}{oldContent}");
            }
            catch (Exception e)
            {
            }
        }

        // Runs after the lock is released, and also when the file write failed and was swallowed
        // above.
        AppInstance.ErrCntrl.NotifyCrashtoAdmin(ex);
    }
    #endregion
}
