namespace InternalMobileMAUI.Models;

/// <summary>
/// An answer of the gateway that carries only its data.
/// </summary>
public class ApiResponseModel<T>
{
    public T Data { get; set; }
}

/// <summary>
/// What the user chose on an action sheet.
/// </summary>
public class ActionSheetResult
{
    public string Choice { get; set; }
}

/// <summary>
/// How a page is opened.
/// </summary>
public class PageOption
{
    public bool IsShellNavigation { get; set; }
}

/// <summary>
/// A short result shown over the page, and the result page it can lead to.
/// </summary>
public class Banner
{
    /// <summary>
    /// The result page, opened in place of the page that sent the request.
    /// </summary>
    public static Banner SuccessSentResultDuplicateRoot { get; } = new() { Page = "ErrorResultPage" };

    public string Page { get; set; }
    public bool IsSuccess { get; set; }
    public string Message { get; set; }
}

/// <summary>
/// The requests whose failure is told.
/// </summary>
public enum PostModel
{
    TaskClosingRejected,
}

/// <summary>
/// The requests whose success is told.
/// </summary>
public enum SuccessResult
{
    TaskClosingRejected,
}

/// <summary>
/// The numbers of the services.
/// </summary>
public enum Switch
{
    TwentyFourService = 24,
}

/// <summary>
/// What a manager does with a task's closing.
/// </summary>
public enum ApprovalActions
{
    ClosingReject = 1,
    ClosingAccept = 2,
}
