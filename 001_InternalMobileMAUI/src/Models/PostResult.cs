namespace InternalMobileMAUI.Models;

/// <summary>
/// Minimal result shape: a message string only, no status or data.
/// </summary>
public class PostResult
{
    public string Message { get; set; }
}
