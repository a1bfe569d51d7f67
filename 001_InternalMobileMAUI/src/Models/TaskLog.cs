namespace InternalMobileMAUI.Models;

/// <summary>
/// A request's task handed to another department (Status 1 = open).
/// </summary>
public class Reassignment
{
    public string TargetDepartment { get; set; }
    public string TaskId { get; set; }
    public int Status { get; set; }
}

/// <summary>
/// One note in a task's history.
/// </summary>
public class TaskHistory
{
    public string Notes { get; set; }
}
