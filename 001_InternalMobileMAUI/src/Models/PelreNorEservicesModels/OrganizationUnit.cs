/*
 * Receives an employee's name, code and title as three strings through write-only properties; each
 * System.Text.Json key equals its property name, pinning it against any naming policy, and nothing
 * reads the values back.
 */
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public class OrganizationUnit
    {
        string employeeName;
        [JsonPropertyName("EmployeeName")]
        public string EmployeeName
        {
            set
            {
                employeeName = value;
            }
        }
        string employeeCode;
        [JsonPropertyName("EmployeeCode")]
        public string EmployeeCode
        {
            set
            {
                employeeCode = value;
            }
        }
        string titleName;
        [JsonPropertyName("TitleName")]
        public string TitleName
        {
            set
            {
                titleName = value;
            }
        }
    }
}
