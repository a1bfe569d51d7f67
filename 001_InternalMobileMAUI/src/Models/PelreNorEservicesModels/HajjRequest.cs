/*
 * Request record identified by HajjRequestId. It holds an employee's details, attendance totals
 * over a FromDate to ToDate span, the assessment values given to it and its parent
 * ServicesUsersRequest. Every member is a plain auto-property with no validation or derived
 * values, so whoever fills the object must keep the fields consistent with each other.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels;
using System;
using System.Collections.Generic;

[Serializable]
public class HajjRequest
{
    public int HajjRequestId
    {
        get;
        set;
    } = default!;

    public string EmployeeNo
    {
        get;
        set;
    } = default!;

    public string JobTitle
    {
        get;
        set;
    } = default!;

    public string Rank
    {
        get;
        set;
    } = default!;

    /// <summary>
    /// Dates here, like FromDate, ToDate and LastHajj, are kept as strings and never parsed, so
    /// their format is whatever the source supplies.
    /// </summary>
    public string HiringDate
    {
        get;
        set;
    } = default!;

    public string Qualification
    {
        get;
        set;
    } = default!;

    public string CurrentJobPlace
    {
        get;
        set;
    } = default!;

    public string CurrentJob
    {
        get;
        set;
    } = default!;

    public string LastHajj
    {
        get;
        set;
    } = default!;

    public string EmployeeHealthStatus
    {
        get;
        set;
    } = default!;

    public string Notes
    {
        get;
        set;
    } = default!;

    public string IdentityNo
    {
        get;
        set;
    } = default!;

    public string MissionPlace
    {
        get;
        set;
    } = default!;

    public string MissionPeriod
    {
        get;
        set;
    } = default!;

    public string LatesTotal
    {
        get;
        set;
    } = default!;

    public string LatesTotalNotes
    {
        get;
        set;
    } = default!;

    /// <summary>
    /// The day counts are nullable ints, so null means no figure was given, which is distinct from
    /// 0. LatesTotal, LeavesTotal and ExtraTotal beside them are strings instead.
    /// </summary>
    public int? VacationTotalDays
    {
        get;
        set;
    } = default!;

    public int? DeductionTotalDays
    {
        get;
        set;
    } = default!;

    public string LeavesTotal
    {
        get;
        set;
    } = default!;

    public string ExtraTotal
    {
        get;
        set;
    } = default!;

    public int? TotalMandays
    {
        get;
        set;
    } = default!;

    public int? TotalTraining
    {
        get;
        set;
    } = default!;

    public string FromDate
    {
        get;
        set;
    } = default!;

    public string ToDate
    {
        get;
        set;
    } = default!;

    public int? AbsentTotalDays
    {
        get;
        set;
    } = default!;

    public virtual ICollection<HajjAssessmentValue> HajjAssessmentValues
    {
        get;
        set;
    } = default!;

    /// <summary>
    /// Navigation to the owning request, which is null until assigned; default! only silences the
    /// nullable warning.
    /// </summary>
    public virtual ServicesUsersRequest ServicesUsersRequest
    {
        get;
        set;
    } = default!;

}
