namespace InternalMobileMAUI.Models
{
    /// <summary>
    /// One punch-in/out of an employee on a day, with the punches of that day.
    /// </summary>
    public class PunchInOut
    {
        public string PkComAtxnAattdncMastId { get; set; }
        public string UidEmpno { get; set; }
        public string StrDpCode { get; set; }
        public string StrArea { get; set; }
        public DateTime AttnDt { get; set; }
        public string PunchInTime { get; set; }
        public string PunchOutTime { get; set; }
        public string EnitityName { get; set; }
        public string CtryCode { get; set; }
        public List<PunchInOut> TodaysPunches { get; set; }
    }
}
