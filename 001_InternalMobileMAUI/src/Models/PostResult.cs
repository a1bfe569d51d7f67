namespace InternalMobileMAUI.Models;

/// <summary>
/// Minimal result shape: a message string only, no status or data.
/// </summary>
public class PostResult
{
    public string Message { get; set; }

    /// <summary>
    /// Whether the server did it, and the id of the record it made.
    /// </summary>
    public bool isSuccess { get; set; }
    public string recId { get; set; }

    /// <summary>
    /// The request saved or sent: its id (Id, RequestId), number (RequestCode), date and time
    /// (ApprovalDate) and how many fingerprint collections the employee had (FingerPrintCount).
    /// </summary>
    public string Id { get; set; }
    public string RequestId { get; set; }
    public string RequestCode { get; set; }
    public string ApprovalDate { get; set; }
    public string FingerPrintCount { get; set; }
    /// <summary>
    /// The serial of the record the request made.
    /// </summary>
    public string Result { get; set; }
}
