/*
 * Holds the totals for one attendance period: lates, vacation, absence, deduction, leave, extra
 * time, mandays and training, plus the bounds of the period. Every property is write-only, so the
 * class only stores what callers assign.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public class AttendanceSummaryModel
    {
        /// <summary>
        /// The lates, leaves and extra totals are text rather than numbers, so they keep whatever
        /// format the caller supplied.
        /// </summary>
        string _LatesTotal;
        string _LatesTotalNotes;
        /// <summary>
        /// The day counts are ints that read as 0 when never set, so a missing count looks the same
        /// as a real zero, and negative values are accepted as given.
        /// </summary>
        int _VacationTotalDays;
        int _AbsentTotalDays;
        int _DeductionTotalDays;
        string _LeavesTotal;
        string _ExtraTotal;
        int _TotalMandays;
        int _TotalTraining;
        /// <summary>
        /// The bounds of the period are kept as plain unparsed strings, and nothing checks that
        /// FromDate comes before ToDate.
        /// </summary>
        string _FromDate;
        string _ToDate;

        public string LatesTotal
        {
            set
            {
                this._LatesTotal = value;
            }
        }
        public string LatesTotalNotes
        {
            set
            {
                this._LatesTotalNotes = value;
            }
        }
        public int VacationTotalDays
        {
            set
            {
                this._VacationTotalDays = value;
            }
        }
        public int AbsentTotalDays
        {
            set
            {
                this._AbsentTotalDays = value;
            }
        }
        public int DeductionTotalDays
        {
            set
            {
                this._DeductionTotalDays = value;
            }
        }
        public string LeavesTotal
        {
            set
            {
                this._LeavesTotal = value;
            }
        }
        public string ExtraTotal
        {
            set
            {
                this._ExtraTotal = value;
            }
        }
        public int TotalMandays
        {
            set
            {
                this._TotalMandays = value;
            }
        }
        public int TotalTraining
        {
            set
            {
                this._TotalTraining = value;
            }
        }
        public string FromDate
        {
            set
            {
                this._FromDate = value;
            }
        }
        public string ToDate
        {
            set
            {
                this._ToDate = value;
            }
        }
    }
}
