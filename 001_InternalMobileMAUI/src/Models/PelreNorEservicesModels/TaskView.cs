/*
 * Task record with category, importance, schedule, assignment and status values, nested tasks in
 * Task1 and a list of attachments.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels;

using System.Collections.Generic;

public class TaskView
{
    public int? TaskID { private get; set; }
    public int CategoryID { private get; set; }
    public int SubCategoryID { private get; set; }
    public string TaskTitle { private get; set; }
    public string TaskDesc { private get; set; }
    public int Importancy { private get; set; }
    /// <summary>
    /// StartDate and DueDate keep public getters, unlike most members here, and hold dates as plain
    /// strings with no parsing.
    /// </summary>
    public string StartDate { get; set; }
    public string DueDate { get; set; }
    public int Duration { private get; set; }
    public string AssignedTo { private get; set; }
    public string AssignedBy { private get; set; }
    public int? ParentTaskID { private get; set; }
    public int? RequestID { private get; set; }
    public string ActualStartDate { private get; set; }
    public string ActualDueDate { private get; set; }
    public int TaskStatusID { private get; set; }
    public string Category { private get; set; }
    public string SubCategory { private get; set; }
    public string ImportancyDesc { private get; set; }
    public bool isNewTask { private get; set; }
    public string TaskStatus { private get; set; }
    /// <summary>
    /// Task1 holds nested TaskView items, so a task can carry other tasks of the same shape.
    /// </summary>
    public virtual List<TaskView> Task1 { private get; set; }
    /// <summary>
    /// Attachments is readable from outside, unlike most other members of this class.
    /// </summary>
    public virtual List<Attachment> Attachments { get; set; }

    /// <summary>
    /// TaskStartDate and TaskEndDate are StartDate and DueDate.
    /// </summary>
    [Newtonsoft.Json.JsonIgnore]
    public string TaskStartDate { get => StartDate; set => StartDate = value; }
    /// <summary>
    /// JsonIgnore keeps both aliases out of Newtonsoft JSON, so each date is written once, under
    /// StartDate or DueDate.
    /// </summary>
    [Newtonsoft.Json.JsonIgnore]
    public string TaskEndDate { get => DueDate; set => DueDate = value; }
}
