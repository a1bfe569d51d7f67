/*
 * Lookup row for one assessment item, pairing the Assessment text with an integer Score and an
 * Enabled flag, plus the HajjAssessmentValue rows that point at it.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels;
using System;
using System.Collections.Generic;

[Serializable]
public class HajjAssessmentLookup
{
    public int Id
    {
        get;
        set;
    } = default!;

    public string Assessment
    {
        get;
        set;
    } = default!;

    public int Score
    {
        get;
        set;
    } = default!;

    public bool Enabled
    {
        get;
        set;
    } = default!;

    public virtual ICollection<HajjAssessmentValue> HajjAssessmentValues
    {
        get;
        set;
    } = default!;

}
