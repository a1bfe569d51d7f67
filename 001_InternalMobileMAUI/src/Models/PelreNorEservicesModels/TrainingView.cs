/*
 * Receives a training course's dates, name and location from JSON into write-only properties and
 * exposes only Date, parsed from FromDate the same way Mandate.Date parses RefDate. ToDate alone
 * carries a System.Text.Json key; the other three carry Newtonsoft.Json keys.
 */
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public class TrainingView
    {
        string fromDate;
        [JsonProperty("FromDate")]
        public string FromDate
        {
            set
            {
                fromDate = value;
            }
        }
        string toDate;
        [JsonPropertyName("ToDate")]
        public string ToDate
        {
            set
            {
                toDate = value;
            }
        }
        string trainingName;
        [JsonProperty("TrainingName")]
        public string TrainingName
        {
            set
            {
                trainingName = value;
            }
        }
        /// <summary>
        /// Only fromDate is parsed; toDate stays raw text, and reading Date before FromDate is set,
        /// or when it is not in "/Date(ms)/" form, throws.
        /// </summary>
        public DateTime? Date => DateTime.Parse(new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(double.Parse(fromDate.Replace("/Date(", "").Replace(")/", ""), System.Globalization.CultureInfo.InvariantCulture)).ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture), System.Globalization.CultureInfo.InvariantCulture);
        string trainingLocation;
        [JsonProperty("TrainingLocation")]
        public string TrainingLocation
        {
            set
            {
                trainingLocation = value;
            }
        }
    }
}
