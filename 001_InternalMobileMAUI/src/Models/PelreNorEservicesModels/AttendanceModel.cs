/*
 * Holds one day of an employee's attendance. Callers fill it through write-only setters, and it
 * gives back only two derived strings: the formatted date and the percentage with a percent sign.
 */
using System;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public class AttendanceModel
    {
        string _DayName;
        /// <summary>
        /// Left unset, this holds DateTime.MinValue, and Date then formats that value.
        /// </summary>
        DateTime _AttendanceDate;
        string _AttendanceHijriDate;
        string _FirstIn;
        string _LastOut;
        string _TotalAttendance;
        string _AttendancePercent;
        string _AttendanceDescription;
        bool _IsAbsent;
        bool _IsWeekEnd;

        public string DayName
        {
            set
            {
                this._DayName = value;
            }
        }

        public DateTime AttendanceDate
        {
            set
            {
                this._AttendanceDate = value;
            }
        }

        /// <summary>
        /// Custom pattern: the day and the month are zero-padded to two digits and joined with
        /// literal hyphens, day first, then the four-digit year.
        /// </summary>
        public string Date { get { return this._AttendanceDate.ToString("dd-MM-yyyy"); } }

        public string AttendanceHijriDate
        {
            set
            {
                this._AttendanceHijriDate = value;
            }
        }
        public string FirstIn
        {
            set
            {
                this._FirstIn = value;
            }
        }
        public string LastOut
        {
            set
            {
                this._LastOut = value;
            }
        }
        public string TotalAttendance
        {
            set
            {
                this._TotalAttendance = value;
            }
        }
        public string AttendancePercent
        {
            set
            {
                this._AttendancePercent = value;
            }
        }
        /// <summary>
        /// Appends a percent sign to the stored text without parsing it: "85" becomes "85%", and an
        /// unset value gives just "%" because concatenating null yields an empty string.
        /// </summary>
        public string AttendancePercentWidth { get { return this._AttendancePercent + "%"; } }
        public string AttendanceDescription
        {
            set
            {
                this._AttendanceDescription = value;
            }
        }
        public bool IsAbsent
        {
            set
            {
                this._IsAbsent = value;
            }
        }
        public bool IsWeekEnd
        {
            set
            {
                this._IsWeekEnd = value;
            }
        }
    }
}
