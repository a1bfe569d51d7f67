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
}
