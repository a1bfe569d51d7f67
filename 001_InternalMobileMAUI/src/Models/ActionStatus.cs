using System.Collections.Generic;

namespace InternalMobileMAUI.Models;

public class ActionStatus
{
    public bool Status { get; set; }
    /// <summary>
    /// Errors may be null when never set; check before iterating.
    /// </summary>
    public List<Error> Errors { get; set; }
}

public class Error
{
    public int Id { get; set; }
    public string Message { get; set; }
}
