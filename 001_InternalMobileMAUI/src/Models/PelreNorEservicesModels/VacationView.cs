/*
 * Carries one vacation request between the app and the service, extending ServiceBase with the
 * employee, dates, duration, substitutes, balances, delay fields and the dates allowed for
 * applying. Dates and duration are kept as strings, so this class does no parsing or formatting.
 * The Details region adds alias properties that read and write the same backing values under other
 * names, and JsonIgnore keeps Newtonsoft.Json from writing each value twice.
 */
using System.Collections.Generic;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public class VacationView : ServiceBase
    {
        /// <summary>
        /// An int code; the type's code and name as a pair are kept separately in VacationType.
        /// </summary>
        public int VacationsType { get; set; }
        public bool CanCanceled { get; set; }
        public bool IsExtraDays { get; set; }
        public int ExtraDays { get; set; }
        public string ExtraDaysMessage { get; set; }
        public string VacationNO { get; set; }
        public string EmpName { get; set; }
        public string EmpPosition { get; set; }
        public string EmployeeType { get; set; }
        public string EmpFaxNo { get; set; }
        public string EmpDirectManager { get; set; }
        public string EmpWorkPlace { get; set; }
        public string VacationStartDate { get; set; }
        public string VacationEndDate { get; set; }
        public string VacationDuration { get; set; }
        public string ReturnToWorkDate { get; set; }
        /// <summary>
        /// This class creates none of the lists below, so each stays null until a caller or the
        /// deserializer assigns it.
        /// </summary>
        public List<VacationSelectedSubtituteEmp> SelectedEmpList { get; set; }
        /// <summary>
        /// These four are public fields, not properties, but Newtonsoft.Json still reads and writes
        /// public fields by default.
        /// </summary>
        public List<VacationSelectedSubtituteEmp> SelectedSubtitutesEmp;
        public List<VacationSubtitiutesEmpDetails> SubstituteEmployees;
        public List<VacationBalance> deductedVacstionBalance;
        public List<VacationBalance> empVacationBalance;
        
        // used in delay vacations
        public string VacationStartDateToDelay { get; set; }
        public string VacationPostPonedDateToDelay { get; set; }
        public string PostPonedDate { get; set; }  
        public bool SendEmailForDelegateUser { get; set; }
        // used in delay vacations

        public string AllowedDatesLableText { get; set; }
        public bool canApplyForVacation { get; set; }
        public string RequestStatus { get; set; }
        public string MinAllowedDate { get; set; }
        public string MaxAllowedDate { get; set; }
        public Dictionary<string,string> AllowedDateList { get; set; }
        public List<string> AllowedLateMonthsList { get; set; }

        #region Details
        /// <summary>
        /// PrintGuid is VacationNO, OnDate and ToDate the start and end dates, Duration the
        /// duration, EmployeeName EmpName and Status RequestStatus. VacationType is the type's
        /// code (Key) and name (Value).
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string PrintGuid { get => VacationNO; set => VacationNO = value; }
        /// <summary>
        /// Same alias pattern: setting OnDate sets VacationStartDate, so both names always show one
        /// value.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string OnDate { get => VacationStartDate; set => VacationStartDate = value; }
        [Newtonsoft.Json.JsonIgnore]
        public string ToDate { get => VacationEndDate; set => VacationEndDate = value; }
        [Newtonsoft.Json.JsonIgnore]
        public string Duration { get => VacationDuration; set => VacationDuration = value; }
        [Newtonsoft.Json.JsonIgnore]
        public string EmployeeName { get => EmpName; set => EmpName = value; }
        [Newtonsoft.Json.JsonIgnore]
        public string Status { get => RequestStatus; set => RequestStatus = value; }
        /// <summary>
        /// Nullable, so null means no type was given; unlike the aliases above, it is serialized
        /// under its own name.
        /// </summary>
        public KeyValuePair<string, string>? VacationType { get; set; }
        public string EntityName { get; set; }
        public string VacationDate { get; set; }
        public string Notes { get; set; }
        public string RejectionReason { get; set; }
        public string NoLessenVacationCount { get; set; }
        public string SickVacationSickType { get; set; }
        public List<VacationModel> VacationModels { get; set; }
        #endregion
    }
}
