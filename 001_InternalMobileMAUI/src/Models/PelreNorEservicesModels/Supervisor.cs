/*
 * Receives a supervisor's numeric ID and name into write-only properties; EmpID is a plain int, so
 * with default System.Text.Json options a JSON null there fails.
 */
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public class Supervisor
    {
        int empID;
        [JsonPropertyName("EmpID")]
        public int EmpID
        {
            set
            {
                empID = value;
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
    }
}
