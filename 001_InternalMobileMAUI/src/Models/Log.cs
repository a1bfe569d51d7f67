namespace InternalMobileMAUI.Models;

/// <summary>
/// An entry of the app's log: where it happened (Controller, Action), what (Message) and its kind
/// (LogTypeId; 3 is an error).
/// </summary>
public class Log
{
    public string Controller { get; set; }
    public string Action { get; set; }
    public string Message { get; set; }
    public int LogTypeId { get; set; }
}
