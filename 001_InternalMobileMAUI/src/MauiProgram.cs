/*
 * Builds the MAUI app on Prism with a DryIoc container. RegisterServicesPages registers the
 * services as singletons and the pages and popups under navigation keys. When the window is
 * created, the callback passes the container to App, stores the version service, picks the first
 * page from the stored sign-in state and the fingerprint setting, and then checks for an update.
 * The custom NumberPicker handler and the custom control mappings are added before the app is
 * built. Logout clears the stored session data.
 */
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
    /// <summary>
    /// Assigned in the CreateWindow callback from the container, so it stays null until the first
    /// window has been created.
    /// </summary>
    public static IVersionControlService vCntrl;
    #endregion

    #region Helper Methods

    /// <summary>
    /// Builds the app: Prism's container with the services and pages, and the first page, which is
    /// the Login page unless a signed-in user is stored (and, with fingerprint sign-in on, recognised).
    /// </summary>
    public static MauiApp CreateMauiApp()
    {
        var builder = MauiApp.CreateBuilder();
        builder.UseMauiApp<App>()
            .UsePrism(prism => prism
                .RegisterTypes(RegisterServicesPages)
                .CreateWindow(async (container, navigationService) =>
                {
                    // Set first, so App.Restart can resolve the navigation service as soon as any
                    // later step triggers it.
                    App.Container = container;
                    // Signed in means a stored UserDetails preference together with a non-empty
                    // SettingFilesNames.Token.
                    var signedIn = Preferences.Default.Get(nameof(SettingFilesNames.UserDetails), default(string)) is not null && !string.IsNullOrEmpty(SettingFilesNames.Token);
                    vCntrl = container.Resolve<IVersionControlService>();
                    // With fingerprint sign-in on, the stored user waits on the Login page for the sensor, and
                    // goes on to Home only when it recognises the owner.
                    var askSensor = signedIn && Settings.Setting.IsFingerPrintActive;
                    // Three cases: not signed in opens Login; signed in with fingerprint sign-in
                    // off opens Home; signed in with it on opens Login and then waits on the
                    // sensor check below.
                    await navigationService.NavigateAsync(signedIn && !askSensor ? Screens.HomePage : Screens.LoginPage);
                    // Only an empty result from the security check moves on. The "/" makes the
                    // navigation absolute, so Login does not remain under Home on the stack.
                    if (askSensor && await NativeApi.DeviceSecurity.CheckDeviceSecurity() == "")
                        await navigationService.NavigateAsync("/" + Screens.HomePage);
                    // Awaited after the first page is shown, so the update check never delays the
                    // first screen; it runs whichever page was chosen.
                    await Configuration.CheckForUpdate();
                }));
        // Transient, so every resolution yields a new NavigationPage instead of sharing one.
        builder.Services.AddTransient<NavigationPage>();
        // Links the custom NumberPicker control to the handler that draws it on each platform.
        builder.ConfigureMauiHandlers(handlers => handlers.AddHandler<Controls.NumberPicker, NumberPickerHandler>());
        AddHandlers();
        return builder.Build();
    }

    private static void AddHandlers()
    {
        MapHandlerExtensions.ConfigureCustomMap();
    }
    /// <summary>
    /// Runs inside Prism's RegisterTypes before any window exists. Pages registered without a key
    /// navigate by their class name; the others use the Screens constants or the literal keys given
    /// here.
    /// </summary>
    public static async void RegisterServicesPages(IContainerRegistry containerRegistry)
    {
        containerRegistry.RegisterSingleton<IAuthenticationService, AuthenticationService>();
        containerRegistry.RegisterSingleton<INotificationService, NotificationService>();
        containerRegistry.RegisterSingleton<IVersionControlService, VersionControlService>();
        containerRegistry.RegisterSingleton<IWorkflowService, WorkflowService>();
        containerRegistry.RegisterSingleton<IVerificationCodeService, VerificationCodeService>();
        containerRegistry.RegisterSingleton<IT3amimService, T3amimService>();
        containerRegistry.RegisterSingleton<IMoeenService, MoeenService>();
        containerRegistry.RegisterSingleton<ISalaryCertificationService, SalaryCertificationService>();
        containerRegistry.RegisterSingleton<ITaskRequestService, TaskRequestService>();
        containerRegistry.RegisterSingleton<IArchiveService, ArchiveService>();
        containerRegistry.RegisterSingleton<IAttendanceAndLeaveFPSrvc, AttendanceAndLeaveFPSrvc>();
        containerRegistry.RegisterSingleton<IZentelinService, ZentelinService>();
        containerRegistry.RegisterSingleton<IFacilitiesMaintainanceService, FacilitiesMaintainanceService>();
        containerRegistry.RegisterSingleton<IFingerPrintService, FingerPrintService>();
        containerRegistry.RegisterSingleton<ILeaveService, LeaveService>();
        // One implementation type serves three interfaces, so a caller may ask for it as
        // IManagement, ITechnical or ITechnical_Management_SupportService.
        containerRegistry.RegisterSingleton<IManagement, Technical_Management_SupportService>();
        containerRegistry.RegisterSingleton<ITechnical, Technical_Management_SupportService>();
        containerRegistry.RegisterSingleton<ITechnical_Management_SupportService, Technical_Management_SupportService>();
        containerRegistry.RegisterSingleton<IVacationService, VacationService>();
        containerRegistry.RegisterSingleton<IVacationCancelationService, VacationCancelationService>();
        containerRegistry.RegisterForNavigation<LoginPage>(Screens.LoginPage);
        containerRegistry.RegisterForNavigation<AttendanceDeparturePage>(Screens.AttendanceDeparturePage);
        containerRegistry.RegisterForNavigation<FingerPrintPage>();
        containerRegistry.RegisterForNavigation<ManagerFingerPrintPage>(Screens.ManagerFingerPrintPage);
        containerRegistry.RegisterForNavigation<RequestLeavePage>();
        containerRegistry.RegisterForNavigation<ManagerLeavePage>(Screens.ManagerLeavePage);
        containerRegistry.RegisterForNavigation<RequestVacationPage>();
        containerRegistry.RegisterForNavigation<VacationViewPage>(Screens.VacationView);
        containerRegistry.RegisterForNavigation<ManagerVacationPage>(Screens.ManagerVacationPage);
        containerRegistry.RegisterForNavigation<PostPoneDateViewPage>(Screens.PostPoneDateViewPage);
        containerRegistry.RegisterForNavigation<VacationCancelationPage>();
        containerRegistry.RegisterForNavigation<InternalMobileMAUI.Views.ServiceRequests.Vacation.CancelVacation.NewVacationCancelationPage>();
        containerRegistry.RegisterForNavigation<VacationCancelationDetailsPage>();
        containerRegistry.RegisterForNavigation<ErrorResultPage>();
        // The app's main page is the menu, under the section opened from it.
        containerRegistry.RegisterForNavigation<MenuPage>(nameof(MainPage));
        containerRegistry.RegisterForNavigation<HomePage>();
        containerRegistry.RegisterForNavigation<MenuPage>(Screens.MenuPage);
        containerRegistry.RegisterForNavigation<SettingsPage>(Screens.Settings);
        containerRegistry.RegisterSingleton<IUserRoleService, UserRoleService>();
        containerRegistry.RegisterForNavigation<ProfilePage>();
        containerRegistry.RegisterForNavigation<EmployeeCardPage>();
        containerRegistry.RegisterForNavigation<T3amimPage>();
        containerRegistry.RegisterForNavigation<T3amimDetailsPage>(Screens.T3amimDetails);
        // ImageViewPopup is registered twice, under "ImageSource" and "ImageViewPopup", and every
        // dialog here shares AlertDialogViewModel; a dialog is opened by its key.
        containerRegistry.RegisterDialog<InternalMobileMAUI.Views.Popups.ImageViewPopup, InternalMobileMAUI.ViewModels.Popups.AlertDialogViewModel>("ImageSource");
        containerRegistry.RegisterForNavigation<NotificationPage>(Screens.NotificationPage);
        // Goes to MAUI's DependencyService rather than the Prism container, so it is fetched
        // through DependencyService.Get and is not injected into constructors.
        DependencyService.Register<Helpers.ICustomMethod, Helpers.CustomMethod>();
        containerRegistry.RegisterForNavigation<PrivacyPolicyPage>(Screens.PrivacyPolicyPage);
        containerRegistry.RegisterForNavigation<MessagePage>(Screens.Message);
        containerRegistry.RegisterForNavigation<VerificationCodePage>(Screens.VerificationCode);
        containerRegistry.RegisterForNavigation<ResetPwdPage>(Screens.ResetPwdPage);
        containerRegistry.RegisterForNavigation<ResetPwdVerifyCode>(Screens.ResetPwdVerifyCodePage);
        containerRegistry.RegisterForNavigation<ResetPwdStatusPage>(Screens.ResetPwdStatusPage);
        containerRegistry.RegisterDialog<InternalMobileMAUI.Views.Popups.ConfirmationPopup, InternalMobileMAUI.ViewModels.Popups.AlertDialogViewModel>("ConfirmationPopup");
        containerRegistry.RegisterDialog<InternalMobileMAUI.Views.Popups.AlertPopup, InternalMobileMAUI.ViewModels.Popups.AlertDialogViewModel>("AlertPopup");
        containerRegistry.RegisterDialog<InternalMobileMAUI.Views.Popups.ImageViewPopup, InternalMobileMAUI.ViewModels.Popups.AlertDialogViewModel>("ImageViewPopup");
        // Names its view model outright instead of leaving Prism's naming convention to find it.
        containerRegistry.RegisterForNavigation<WarningPage, WarningPageViewModel>(Screens.WarningPage);
        containerRegistry.RegisterSingleton<IUserRequestService, UserRequestService>();
        containerRegistry.RegisterForNavigation<RequestsPage>(Screens.RequestsPage);
        // "ReqListPage" is a second key for RequestsPage, so navigating with either key opens the
        // same page.
        containerRegistry.RegisterForNavigation<RequestsPage>("ReqListPage");
        containerRegistry.RegisterForNavigation<RequestDetailsPage>(Screens.RequestDetailsPage);
        containerRegistry.RegisterForNavigation<FilterRequestPage>();
        containerRegistry.RegisterForNavigation<TasksPage>(Screens.TasksPage);
        // "InboxPage" is likewise a second key for TasksPage.
        containerRegistry.RegisterForNavigation<TasksPage>("InboxPage");
        containerRegistry.RegisterForNavigation<ServicesPage>(Screens.ServicesPage);
        containerRegistry.RegisterForNavigation<ServiceRequestPage>(Screens.ServiceRequestPage);
        containerRegistry.RegisterForNavigation<InternalMobileMAUI.Views.ServiceRequests.FacilitiesMaintainance.FacilitiesMaintainancePage>();
        DependencyService.Register<IMessageBoxService, MessageBoxService>();
        containerRegistry.RegisterForNavigation<TechnicalSupportPage>();
        containerRegistry.RegisterForNavigation<InternalMobileMAUI.Views.ServiceRequests.GeneralPages.NewTechnicalSupportTeamBranchPage>();
        containerRegistry.RegisterForNavigation<InternalMobileMAUI.Views.ServiceRequests.Taskrequest.NewTaskRequestPage>(Screens.TaskRequest);
        containerRegistry.RegisterForNavigation<InternalMobileMAUI.Views.ServiceRequests.Taskrequest.AddEmployeePage>();
        containerRegistry.RegisterForNavigation<ZentelinTreatmentDetailsPage>(Screens.Zentelin);
        containerRegistry.RegisterForNavigation<ZentelinExplainPage>();
        containerRegistry.RegisterForNavigation<ZentelinAttachementPage>();
        containerRegistry.RegisterForNavigation<InternalMobileMAUI.Views.ServiceRequests.SalaryCertificate.NewSalaryCertificationPage>();
        // The SalaryCertification view is paired with NewSalaryCertificationPageViewModel, so both
        // salary certificate pages use that view model type.
        containerRegistry.RegisterForNavigation<InternalMobileMAUI.Views.ServiceRequests.SalaryCertificate.SalaryCertification, InternalMobileMAUI.ViewModels.ServiceRequests.SalaryCertificate.NewSalaryCertificationPageViewModel>();
    }

    /// <summary>
    /// Removes the stored session (the signed-in user and the tokens), so no session remains for
    /// the next launch.
    /// </summary>
    public static void Logout()
    {
        SettingFilesNames.ClearUserData();
    }


    #endregion
}
