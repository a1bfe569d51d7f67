using InternalMobileMAUI.Settings;

namespace InternalMobileMAUI.Constants;

/// <summary>
/// Values of the signed-in user that the service request pages read.
/// </summary>
public static class staticValue
{
    /// <summary>
    /// The signed-in employee's number, as the workflow names its users.
    /// </summary>
    public static string UserName => Setting.UserPV;

    /// <summary>
    /// "Manager" for a manager, else "Employee".
    /// </summary>
    public static string UserRole => Setting.UserInfo?.IsManager == true ? "Manager" : "Employee";

    /// <summary>
    /// The task types of the services.
    /// </summary>
    public static class ServiceName
    {
        public const string FacilityMaintenance = "FacilityMaintenance";
    }

    /// <summary>
    /// The icon of a file by its extension.
    /// </summary>
    public static string GetFileFormat(string name) => Path.GetExtension(name ?? "").ToLowerInvariant() switch
    {
        ".pdf" => "pdf.png",
        ".png" or ".jpg" or ".jpeg" => "image.png",
        _ => "file.png",
    };
}

/// <summary>
/// Texts and addresses of the service request pages.
/// </summary>
public static class staticText
{
    public const string msg_FaildSend = "The request could not be sent.";
    public const string msg_SaveFile = "The file was saved on the device.";

    /// <summary>
    /// The request whose attachments are shown.
    /// </summary>
    public static string RequestIDForAttachment;

    /// <summary>
    /// The salary certificate on the report server (the gateway): to view, and as a PDF with
    /// its request, language and requester filled in.
    /// </summary>
    public const string ReportServerSalaryCertificationAR = "SalaryCertification/GetReport?language=1&";
    public const string ReportServerSalaryCertificationEN = "SalaryCertification/GetReport?language=2&";
    public static readonly string ReportApiSalaryCertificationAR = string.Format(Helpers.ApiRoutes.SalaryCertification.GetReport, "####RequestID####") + "&language=####Language####&email=####Email####";
    public static readonly string ReportApiSalaryCertificationEN = ReportApiSalaryCertificationAR;
}

/// <summary>
/// The workflow actions a service request stands at.
/// </summary>
public static class ServiceRequestAction
{
    public const string Submit = "Submit";
    public const string View = "View";
    public const string Verify = "Verify";
    public const string Review = "Review";
    public const string Approve = "Approve";
    public const string Complete = "Complete";
    public const string Completed = "Completed";
    public const string Rejected = "Rejected";
    public const string Cancel = "Cancel";
    public const string ReAssign = "ReAssign";
}

/// <summary>
/// The workflow processes of the services.
/// </summary>
public static class ServiceProcessName
{
    public const string FacilitiesMaintenanceRequest = "FacilitiesMaintenanceRequest";
    public const string AddBuildingFacilitiesRequest = "AddBuildingFacilitiesRequest";
}

/// <summary>
/// What the maintenance team does with a request.
/// </summary>
public static class FacilityMaintenanceAction
{
    public const string Accept = "Accept";
    public const string Reject = "Reject";
}

/// <summary>
/// Where an attachment of a form stands.
/// </summary>
public enum AttachmentActions
{
    Upload = 1,
    GetUploaded = 2,
}

/// <summary>
/// What the form does with an attachment.
/// </summary>
public enum AttachmentRecordStatus
{
    Show,
    Remove,
}
