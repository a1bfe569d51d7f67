namespace InternalMobileMAUI.Options;

/// <summary>
/// The leave workflow's times: a leave runs from its start to the end of the working day, and one
/// that starts from 16:00 on runs to the start of the next working day.
/// </summary>
public static class WorkflowSettings
{
    /// <summary>
    /// Start and end of the working day.
    /// </summary>
    public static readonly TimeSpan WorkdayStart = new(7, 30, 0), WorkdayEnd = new(14, 30, 0);

    /// <summary>
    /// The from-time shown for a leave: its start, or the start of the working day when it has none.
    /// </summary>
    public static TimeSpan? GetWorkflowLeaveFromTime(TimeSpan from)
    {
        return from == TimeSpan.Zero ? WorkdayStart : from;
    }

    /// <summary>
    /// The to-time of a leave that starts at from.
    /// </summary>
    public static TimeSpan? GetWorkflowLeaveToTime(TimeSpan from)
    {
        return from.TotalHours >= 16 ? WorkdayStart : WorkdayEnd;
    }

    /// <summary>
    /// A from-time as the workflow stores it: in whole minutes.
    /// </summary>
    public static TimeSpan? AdjustWorkflowLeaveFromTime(TimeSpan time)
    {
        return new TimeSpan(time.Hours, time.Minutes, 0);
    }

    /// <summary>
    /// A to-time as the workflow stores it: in whole minutes.
    /// </summary>
    public static TimeSpan? AdjustWorkflowLeaveToTime(TimeSpan time)
    {
        return new TimeSpan(time.Hours, time.Minutes, 0);
    }
}
