/*
 * One recorded assessment for a request. It links a HajjRequest through RequestId and a
 * HajjAssessmentLookup item through HajjAssessmentId, and stores the Value given, the role and
 * user who gave it, and when. The Guid Id is Guid.Empty until assigned.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels;
using System;

[Serializable]
public class HajjAssessmentValue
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
