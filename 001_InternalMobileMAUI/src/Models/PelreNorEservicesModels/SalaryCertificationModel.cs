/*
 * Collects an employee's identity, pay, passport and HR-approval data into private fields, and
 * describes a certificate request through RequestID, To, Language and IDNo. Language and IDNo read
 * and write the same fields that IsArabic and IdNo set, so IsArabic and IdNo from the JSON come
 * back out through them. Both carry Newtonsoft's JsonIgnore, written in full because
 * System.Text.Json.Serialization, also imported, has an attribute of the same name;
 * Newtonsoft.Json skips them while System.Text.Json still includes them.
 */
using InternalMobileMAUI.Resources.Strings;
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    /// <summary>
    /// Every key is pinned for Newtonsoft.Json only, so System.Text.Json would fall back to the
    /// property names. Setters only, so nothing outside reads these values back, apart from the
    /// certificate members at the end.
    /// </summary>
    public class SalaryCertificationModel
    {
        /// <summary>
        /// Non-nullable int: a missing EmpCode key leaves 0, while a JSON null here makes
        /// Newtonsoft.Json throw rather than store 0; JobCode and HrManagerCode behave the same.
        /// </summary>
        int empCode;
        [JsonProperty("EmpCode")]
        public int EmpCode
        {
            set
            {
                empCode = value;
            }
        }
        string empName;
        [JsonProperty("EmpName")]
        public string EmpName
        {
            set
            {
                empName = value;
            }
        }
        string empTitle;
        [JsonProperty("EmpTitle")]
        public string EmpTitle
        {
            set
            {
                empTitle = value;
            }
        }
        string gradeCode;
        [JsonProperty("GradeCode")]
        public string GradeCode
        {
            set
            {
                gradeCode = value;
            }
        }
        int jobCode;
        [JsonProperty("JobCode")]
        public int JobCode
        {
            set
            {
                jobCode = value;
            }
        }
        /// <summary>
        /// The three pay amounts are decimal?, so a missing or null amount stays null, distinct
        /// from an amount of 0.
        /// </summary>
        decimal? salaryAmount;
        [JsonProperty("SalaryAmount")]
        public decimal? SalaryAmount
        {
            set
            {
                salaryAmount = value;
            }
        }
        decimal? transportValue;
        [JsonProperty("TransportValue")]
        public decimal? TransportValue
        {
            set
            {
                transportValue = value;
            }
        }
        decimal? workAllowance;
        [JsonProperty("WorkAllowance")]
        public decimal? WorkAllowance
        {
            set
            {
                workAllowance = value;
            }
        }
        string empStartDate;
        [JsonProperty("EmpStartDate")]
        public string EmpStartDate
        {
            set
            {
                empStartDate = value;
            }
        }
        /// <summary>
        /// idNo is also exposed by IDNo below, so setting either property overwrites the value the
        /// other returns.
        /// </summary>
        string idNo;
        [JsonProperty("IdNo")]
        public string IdNo
        {
            set
            {
                idNo = value;
            }
        }
        string passportNo;
        [JsonProperty("PassportNo")]
        public string PassportNo
        {
            set
            {
                passportNo = value;
            }
        }
        string passportIssueDate;
        [JsonProperty("PassportIssueDate")]
        public string PassportIssueDate
        {
            set
            {
                passportIssueDate = value;
            }
        }
        string passportIssuePlace;
        [JsonProperty("PassportIssuePlace")]
        public string PassportIssuePlace
        {
            set
            {
                passportIssuePlace = value;
            }
        }
        string typeCode;
        [JsonProperty("TypeCode")]
        public string TypeCode
        {
            set
            {
                typeCode = value;
            }
        }
        string typeDescription;
        [JsonProperty("TypeDescription")]
        public string TypeDescription
        {
            set
            {
                typeDescription = value;
            }
        }
        string hrDeptName;
        [JsonProperty("HrDeptName")]
        public string HrDeptName
        {
            set
            {
                hrDeptName = value;
            }
        }
        int hrManagerCode;
        [JsonProperty("HrManagerCode")]
        public int HrManagerCode
        {
            set
            {
                hrManagerCode = value;
            }
        }
        string hrManagerName;
        [JsonProperty("HrManagerName")]
        public string HrManagerName
        {
            set
            {
                hrManagerName = value;
            }
        }
        string empStatus;
        [JsonProperty("EmpStatus")]
        public string EmpStatus
        {
            set
            {
                empStatus = value;
            }
        }
        string empWorkStatus;
        [JsonProperty("EmpWorkStatus")]
        public string EmpWorkStatus
        {
            set
            {
                empWorkStatus = value;
            }
        }
        bool isDelegated;
        [JsonProperty("IsDelegated")]
        public bool IsDelegated
        {
            set
            {
                isDelegated = value;
            }
        }
        string hrManagerApproved;
        [JsonProperty("HrManagerApproved")]
        public string HrManagerApproved
        {
            set
            {
                hrManagerApproved = value;
            }
        }

        /// <summary>
        /// The one typed date: Newtonsoft.Json must convert the JSON value to DateTime, so a null
        /// or text it cannot parse fails the whole deserialization, and a missing key leaves
        /// DateTime.MinValue.
        /// </summary>
        DateTime hrMManagerApproveDate;
        [JsonProperty("HrMManagerApproveDate")]
        public DateTime HrMManagerApproveDate
        {
            set
            {
                hrMManagerApproveDate = value;
            }
        }
        /// <summary>
        /// isArabic is shared with Language below, so a later write to either replaces what the
        /// other set; the default false reads as "2".
        /// </summary>
        bool isArabic;
        [JsonProperty("IsArabic")]
        public bool IsArabic
        {
            set
            {
                isArabic = value;
            }
        }

        #region Certificate
        /// <summary>
        /// The certificate asked for: its request, whom it is addressed to, and its language
        /// ("1" Arabic, "2" English, i.e. IsArabic); IDNo is IdNo.
        /// </summary>
        public string RequestID { get; set; }
        /// <summary>
        /// To, like RequestID, has no key attribute, so each serializer names it after the
        /// property, subject to any naming policy; these two are the only members Newtonsoft.Json
        /// writes out.
        /// </summary>
        public string To { get; set; }
        /// <summary>
        /// Setting Language makes isArabic true only for exactly "1"; "2", any other text and null
        /// all give false, which reads back as "2".
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string Language { get => isArabic ? "1" : "2"; set => isArabic = value == "1"; }
        /// <summary>
        /// Ignored by Newtonsoft.Json for both reading and writing, so only IdNo feeds idNo there;
        /// System.Text.Json still reads and writes it.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string IDNo { get => idNo; set => idNo = value; }
        #endregion
    }
}
