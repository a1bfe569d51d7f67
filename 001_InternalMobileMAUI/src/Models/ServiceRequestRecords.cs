namespace InternalMobileMAUI.Models;

/// <summary>
/// A finished task of the archive.
/// </summary>
public class ArchivedTask
{
    public string TaskID { get; set; }
}

/// <summary>
/// A pushed message and the object it tells of.
/// </summary>
public class MessageModel
{
    public object DataObj { get; set; }
}

/// <summary>
/// Whom a task of a request goes to next.
/// </summary>
public class TaskIdMapper
{
    public string RequestID { get; set; }
    public string ToEmployeeID { get; set; }
    public string OUName { get; set; }
    public string JobNumber { get; set; }
}

/// <summary>
/// The dates the lists are filtered by.
/// </summary>
public static class FilterSettingHandler
{
    public static FilterSetting Setting { get; } = new();
}

/// <summary>
/// A date range of a filter.
/// </summary>
public class FilterSetting
{
    public DateTime DateTime_From { get; set; }
    public DateTime DateTime_To { get; set; }
}

/// <summary>
/// An object one page leaves for the next to read.
/// </summary>
public static class VariablesExchanger
{
    public static object DataObj1 { get; set; }
}
