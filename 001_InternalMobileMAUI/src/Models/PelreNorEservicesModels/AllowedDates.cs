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
        public string ExceptionFlag { set => exceptionFlag = value; }
        public string StartDate { set => startDate = value; }
        public string EndDate { set => endDate = value; }
    }
}
