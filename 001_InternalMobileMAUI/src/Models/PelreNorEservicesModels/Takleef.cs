/*
 * Receives one Takleef record from JSON, twenty-seven values covering the employee, the request
 * and its reason, side and sub-side codes and managers, into private fields through write-only
 * properties, so nothing in the class reads them back. Every key is pinned with System.Text.Json's
 * JsonPropertyName; Newtonsoft.Json, though imported, sees no key attributes here and falls back
 * to the property names, which equal those keys. Numeric items are non-nullable int, so with
 * default System.Text.Json options a JSON null or a number written as a string fails
 * deserialization instead of giving 0.
 */
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public class Takleef
    {
        int empCode;
        [JsonPropertyName("EmpCode")]
        public int EmpCode
        {
            set
            {
                empCode = value;
            }
        }
        string empName;
        [JsonPropertyName("EmpName")]
        public string EmpName
        {
            set
            {
                empName = value;
            }
        }
        string jobTitle;
        [JsonPropertyName("JobTitle")]
        public string JobTitle
        {
            set
            {
                jobTitle = value;
            }
        }
        string jobTitleCode;
        [JsonPropertyName("JobTitleCode")]
        public string JobTitleCode
        {
            set
            {
                jobTitleCode = value;
            }
        }
        /// <summary>
        /// StartDate is an int here, unlike the string dates in the other models, so the JSON must
        /// hold a bare number; a "/Date(...)/" string will not deserialize into it.
        /// </summary>
        int startDate;
        [JsonPropertyName("StartDate")]
        public int StartDate
        {
            set
            {
                startDate = value;
            }
        }
        int period;
        [JsonPropertyName("Period")]
        public int Period
        {
            set
            {
                period = value;
            }
        }
        /// <summary>
        /// RequestType, EmployeeType and ReasonType are numeric codes whose text forms arrive
        /// separately as RequestTypeDesc, EmployeeTypeDesc and ReasonTypeDesc; nothing here checks
        /// that a code and its description agree.
        /// </summary>
        int requestType;
        [JsonPropertyName("RequestType")]
        public int RequestType
        {
            set
            {
                requestType = value;
            }
        }
        int employeeType;
        [JsonPropertyName("EmployeeType")]
        public int EmployeeType
        {
            set
            {
                employeeType = value;
            }
        }
        /// <summary>
        /// Side and sub-side each come as three strings, code, description and primary, stored
        /// independently with no check that they belong together.
        /// </summary>
        string sideCode;
        [JsonPropertyName("SideCode")]
        public string SideCode
        {
            set
            {
                sideCode = value;
            }
        }
        string sideCodeDesc;
        [JsonPropertyName("SideCodeDesc")]
        public string SideCodeDesc
        {
            set
            {
                sideCodeDesc = value;
            }
        }
        string sideCodePrimary;
        [JsonPropertyName("SideCodePrimary")]
        public string SideCodePrimary
        {
            set
            {
                sideCodePrimary = value;
            }
        }
        string subSideCode;
        [JsonPropertyName("SubSideCode")]
        public string SubSideCode
        {
            set
            {
                subSideCode = value;
            }
        }
        string subSideCodeDesc;
        [JsonPropertyName("SubSideCodeDesc")]
        public string SubSideCodeDesc
        {
            set
            {
                subSideCodeDesc = value;
            }
        }
        string subSideCodePrimary;
        [JsonPropertyName("SubSideCodePrimary")]
        public string SubSideCodePrimary
        {
            set
            {
                subSideCodePrimary = value;
            }
        }
        int returnPlace;
        [JsonPropertyName("ReturnPlace")]
        public int ReturnPlace
        {
            set
            {
                returnPlace = value;
            }
        }
        /// <summary>
        /// RequestNumber is kept as text, so non-digit characters or leading zeros survive;
        /// SerialNumber below must be a JSON number within int range.
        /// </summary>
        string requestNumber;
        [JsonPropertyName("RequestNumber")]
        public string RequestNumber
        {
            set
            {
                requestNumber = value;
            }
        }
        int reasonType;
        [JsonPropertyName("ReasonType")]
        public int ReasonType
        {
            set
            {
                reasonType = value;
            }
        }
        string reasonDescription;
        [JsonPropertyName("ReasonDescription")]
        public string ReasonDescription
        {
            set
            {
                reasonDescription = value;
            }
        }
        string requestTypeDesc;
        [JsonPropertyName("RequestTypeDesc")]
        public string RequestTypeDesc
        {
            set
            {
                requestTypeDesc = value;
            }
        }
        string employeeTypeDesc;
        [JsonPropertyName("EmployeeTypeDesc")]
        public string EmployeeTypeDesc
        {
            set
            {
                employeeTypeDesc = value;
            }
        }
        string reasonTypeDesc;
        [JsonPropertyName("ReasonTypeDesc")]
        public string ReasonTypeDesc
        {
            set
            {
                reasonTypeDesc = value;
            }
        }
        int serialNumber;
        [JsonPropertyName("SerialNumber")]
        public int SerialNumber
        {
            set
            {
                serialNumber = value;
            }
        }
        string createByPVID;
        [JsonPropertyName("CreateByPVID")]
        public string CreateByPVID
        {
            set
            {
                createByPVID = value;
            }
        }
        string sideManager;
        [JsonPropertyName("SideManager")]
        public string SideManager
        {
            set
            {
                sideManager = value;
            }
        }
        /// <summary>
        /// The JSON key is the lower-case-first "isIntedab", matched case-sensitively by
        /// System.Text.Json under default options, so "IsIntedab" would be ignored; being an int,
        /// it also rejects a JSON true or false.
        /// </summary>
        int isintedab;
        [JsonPropertyName("isIntedab")]
        public int isIntedab
        {
            set
            {
                isintedab = value;
            }
        }
        /// <summary>
        /// SideCodesManagers is a single string, stored as received next to the single SideManager.
        /// </summary>
        string sideCodesManagers;
        [JsonPropertyName("SideCodesManagers")]
        public string SideCodesManagers
        {
            set
            {
                sideCodesManagers = value;
            }
        }

        /// <summary>
        /// GeneralPresident is an int like isIntedab, so a missing key leaves 0.
        /// </summary>
        int generalPresident;
        [JsonPropertyName("GeneralPresident")]
        public int GeneralPresident
        {
            set
            {
                generalPresident = value;
            }
        }
    }
}
