/*
 * Turns one workflow action into a display row, copying its texts and deriving date and time
 * strings from ActionDateTime.
 */
using System;
using InternalMobileMAUI.Models.PelreNorEservicesModels;

namespace InternalMobileMAUI.Models;

public class RequestLevel
{
    public RequestLevel()
    {
    }

    /// <summary>
    /// The level of one workflow action.
    /// </summary>
    public RequestLevel(WFActionsHistory action)
    {
        // Copies six fields; DurationStatusColor and StatusColor stay unset.
        ActionDescription = action.ActionDescription;
        StageDescription = action.StageDescription;
        ActionNotes = action.ActionNotes;
        ActionDateTime = action.ActionDateTime;
        TakenByEmployeeName = action.TakenByEmployeeName;
        DurationStatus = action.DurationStatus;
    }

    public string ActionDescription { get; set; }
    public string StageDescription { get; set; }
    public string ActionNotes { get; set; }
    public string ActionDateTime { get; set; }
    public string TakenByEmployeeName { get; set; }
    public string DurationStatus { get; set; }
    public string DurationStatusColor { get; set; }
    /// <summary>
    /// Cuts ActionDateTime at its first "." before formatting, so "10:15:30.123" becomes
    /// "10:15:30"; ActionDateTime must be non-null here.
    /// </summary>
    public string Time => ActionDateTime.IndexOf(".") < 0
        ? ActionDateTime.ToTimeFormat()
        : ActionDateTime.Substring(0, ActionDateTime.IndexOf(".")).ToTimeFormat();
    public string Date => ActionDateTime.ToDateFormatNoTime();
    /// <summary>
    /// Formats the whole string, with no trimming at the dot.
    /// </summary>
    public string ActionTime => ActionDateTime.ToTimeFormat();
    public string StatusColor { get; set; }
}
