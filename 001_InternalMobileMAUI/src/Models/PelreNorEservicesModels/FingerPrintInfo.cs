/*
 * One fingerprint entry tied to a request, with the date as Hijri text, the type and notes as
 * strings, and the time as a TimeSpan.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels;
using System;

[Serializable]
public class FingerPrintInfo
{
    public string DateHijri
    {
        get;
        set;
    } = default!;

    public string FingerPrintType
    {
        get;
        set;
    } = default!;

    /// <summary>
    /// Holds a time only and starts at TimeSpan.Zero, because default! on a value type gives its
    /// zero value; the calendar date comes from DateHijri.
    /// </summary>
    public TimeSpan FingerPrintTime
    {
        get;
        set;
    } = default!;

    public int RequestId
    {
        get;
        set;
    } = default!;

    public string Notes
    {
        get;
        set;
    } = default!;

    public virtual ServicesUsersRequest ServicesUsersRequest
    {
        get;
        set;
    } = default!;

}
