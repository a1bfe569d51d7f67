/*
 * Represents one day of attendance for display: day name, the date as a DateTime and as Hijri
 * text, first-in and last-out times, total time, a percentage and a description, plus absent and
 * weekend flags.
 */
using System;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels;

public class PortalAttendanceView
{
    private string _DayName;

    public string DayName
    {
        set
        {
            _DayName = value;
        }
    }
    /// <summary>
    /// DateTime is a value type, so the field holds DateTime.MinValue when it is never set.
    /// </summary>
    private DateTime _AttendanceDate;

    public DateTime AttendanceDate
    {
        set
        {
            _AttendanceDate = value;
        }
    }
    private string _AttendanceHijriDate;

    public string AttendanceHijriDate
    {
        set
        {
            _AttendanceHijriDate = value;
        }
    }


    /// <summary>
    /// These are public fields rather than properties, so they are set and read directly and start
    /// as false.
    /// </summary>
    public bool IsAbsent;
    public bool IsWeekEnd;


    private string _FirstIn;

    public string FirstIn
    {
        set
        {
            _FirstIn = value;
        }
    }
    private string _LastOut;

    public string LastOut
    {
        set
        {
            _LastOut = value;
        }
    }
    private string _TotalAttendance;

    public string TotalAttendance
    {
        set
        {
            _TotalAttendance = value;
        }
    }
    /// <summary>
    /// Whole numbers only, so a fractional percentage cannot be stored.
    /// </summary>
    private int _AttendancePercent;

    public int AttendancePercent
    {
        set
        {
            _AttendancePercent = value;
        }
    }
    private string _AttendanceDescription;

    public string AttendanceDescription
    {
        set
        {
            _AttendanceDescription = value;
        }
    }
}
