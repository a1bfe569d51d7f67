/*
 * Same members and types as HajjAssessmentValue. The collections on HajjRequest and
 * HajjAssessmentLookup hold HajjAssessmentValue, not this class, so these objects are not reached
 * through those navigations.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels;
using System;

[Serializable]
public class HajjAssessmentValues
{
    public Guid Id
    {
        get;
        set;
    } = default!;

    public int RequestId
    {
        get;
        set;
    } = default!;

    public int HajjAssessmentId
    {
        get;
        set;
    } = default!;

    public string RoleName
    {
        get;
        set;
    } = default!;

    public string UserId
    {
        get;
        set;
    } = default!;

    /// <summary>
    /// Starts as DateTime.MinValue unless set, since default! on a value type yields its zero
    /// value.
    /// </summary>
    public DateTime CreatedOn
    {
        get;
        set;
    } = default!;

    public int Value
    {
        get;
        set;
    } = default!;

    public virtual HajjAssessmentLookup HajjAssessmentLookup
    {
        get;
        set;
    } = default!;

    public virtual HajjRequest HajjRequest
    {
        get;
        set;
    } = default!;

}
