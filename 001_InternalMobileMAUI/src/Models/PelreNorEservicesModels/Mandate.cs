/*
 * Receives one mandate record from JSON into private fields through write-only properties, so
 * nothing can be read back except Date, which turns the RefDate text into a calendar date. RefNo
 * and RefDate carry System.Text.Json keys, and the other eight properties carry Newtonsoft.Json
 * keys, so each serializer pins only its own set and matches the rest by property name.
 * Serializing an instance writes Date alone, and that throws if RefDate was never set.
 */
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public class Mandate
    {
        string refNo;

        [JsonPropertyName("RefNo")]
        public string RefNo
        {
            set
            {
                refNo = value;
            }
        }
        /// <summary>
        /// refDate is the only field read inside the class; StartDate and EndDate are also text but
        /// are never parsed.
        /// </summary>
        string refDate;
        [JsonPropertyName("RefDate")]
        public string RefDate
        {
            set
            {
                refDate = value;
            }
        }
        string mandateCode;
        /// <summary>
        /// The blank line after this attribute does not detach it; it still applies to MandateCode.
        /// </summary>
        [JsonProperty("MandateCode")]

        public string MandateCode
        {
            set
            {
                mandateCode = value;
            }
        }
        string mandateDesc;
        [JsonProperty("MandateDesc")]
        public string MandateDesc
        {
            set
            {
                mandateDesc = value;
            }
        }
        string mandateOrganizer;
        [JsonProperty("MandateOrganizer")]
        public string MandateOrganizer
        {
            set
            {
                mandateOrganizer = value;
            }
        }
        /// <summary>
        /// Nullable short, so a null or missing AccountYear stays null rather than 0, and a value
        /// above 32767 cannot be deserialized.
        /// </summary>
        short? accountYear;
        [JsonProperty("AccountYear")]
        public short? AccountYear
        {
            set
            {
                accountYear = value;
            }
        }
        string startDate;
        [JsonProperty("StartDate")]
        public string StartDate
        {
            set
            {
                startDate = value;
            }
        }
        string endDate;
        [JsonProperty("EndDate")]
        public string EndDate
        {
            set
            {
                endDate = value;
            }
        }
        int? period;
        [JsonProperty("Period")]
        public int? Period
        {
            set
            {
                period = value;
            }
        }
        /// <summary>
        /// decimal? keeps fractional digits that an int would reject, and stays null when the key
        /// is absent.
        /// </summary>
        decimal? paymentOrderReceivedNo;
        [JsonProperty("PaymentOrderReceivedNo")]
        public decimal? PaymentOrderReceivedNo
        {
            set
            {
                paymentOrderReceivedNo = value;
            }
        }
        /// <summary>
        /// Expects "/Date(ms)/", counting milliseconds from 1970-01-01 UTC, so "/Date(86400000)/"
        /// becomes 01/02/1970. Only the date survives, written and parsed back in the invariant
        /// culture. A null or non-numeric refDate throws, so this is never null.
        /// </summary>
        public DateTime? Date => DateTime.Parse(new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(double.Parse(refDate.Replace("/Date(", "").Replace(")/", ""), System.Globalization.CultureInfo.InvariantCulture)).ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture), System.Globalization.CultureInfo.InvariantCulture);
    }
}
