namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public class AllowedDates
    {
        string exceptionFlag;
        /// <summary>
        /// These dates stay strings, with no parsing and no start-before-end check here.
        /// </summary>
        string startDate;
        string endDate;
        public string ExceptionFlag { get => exceptionFlag; set => exceptionFlag = value; }
        public string StartDate { get => startDate; set => startDate = value; }
        public string EndDate { get => endDate; set => endDate = value; }

        /// <summary>
        /// FromDate and ToDate are StartDate and EndDate; DateFrom and DateTo read them as dates
        /// (invariant form), DateTime.MinValue when they hold none.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string FromDate { get => startDate; set => startDate = value; }
        [Newtonsoft.Json.JsonIgnore]
        public string ToDate { get => endDate; set => endDate = value; }
        [Newtonsoft.Json.JsonIgnore]
        public DateTime DateFrom => startDate.ToDateTime();
        [Newtonsoft.Json.JsonIgnore]
        public DateTime DateTo => endDate.ToDateTime();
    }
}
