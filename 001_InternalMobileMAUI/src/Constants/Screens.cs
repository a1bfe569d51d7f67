/*
 * String constants that name navigation targets. Most values equal the constant's name or add a
 * "Page" suffix, but some differ, so callers should use the constant rather than rebuild the
 * string.
 */
using MAUIControls = Microsoft.Maui.Controls;

namespace InternalMobileMAUI.Constants;

public class Screens
{

    public const string LoginPage = "LoginPage";

    public const string MenuPage = "MenuPage";

    public const string PendingContent = "PendingContentPage";

    /// <summary>
    /// The only value with several segments: MainPage, NavigationPage and HomePage joined by
    /// slashes, so it describes nested pages rather than a single one.
    /// </summary>
    public const string HomePage = "MainPage/NavigationPage/HomePage";

    public const string ServicesPage = "ServicesPage";

    public const string ServiceRequestPage = "ServiceRequestPage";
    public const string RequestDetailsPage = "RequestDetailsPage";


    public const string RequestsPage = "RequestsPage";

    public const string TasksPage = "TasksPage";

    public const string VacationView = "VacationViewPage";

    public const string PostPoneDateViewPage = "PostPoneDateViewPage";

    public const string T3amimDetails = "T3amimDetailsPage";
    public const string TaskRequest = "TaskRequestPage";
    /// <summary>
    /// The value spells "Manage" where the constant name has "Mang".
    /// </summary>
    public const string ReassignToEmpOrMang = "ReassignToEmpOrManagePage";

    public const string VerificationCode = "VerificationCodePage";

    public const string Settings = "SettingsPage";

    public const string Message = "MessagePage";

    /// <summary>
    /// The value adds "TreatmentDetails" to the constant's name.
    /// </summary>
    public const string Zentelin = "ZentelinTreatmentDetailsPage";

    public const string Evaluation = "RequestEvaluationPage";

    public const string AttendanceDeparturePage = "AttendanceDeparturePage";

    public const string WizardAttendanceLeaveFPPage = "WizardAttendanceLeaveFPPage";

    public const string ResetPwdPage = "ResetPwdPage";

    public const string ResetPwdStatusPage = "ResetPwdStatusPage";

    /// <summary>
    /// Here the value drops the "Page" suffix that the constant name carries.
    /// </summary>
    public const string ResetPwdVerifyCodePage = "ResetPwdVerifyCode";

    public const string WarningPage = "WarningPage";

    public const string PrivacyPolicyPage = "PrivacyPolicyPage";

    public const string ManagerLeavePage = "ManagerLeavePage";

    public const string ManagerVacationPage = "ManagerVacationPage";

    public const string ManagerFingerPrintPage = "ManagerFingerPrintPage";

    public const string NotificationPage = "NotificationPage";

}
