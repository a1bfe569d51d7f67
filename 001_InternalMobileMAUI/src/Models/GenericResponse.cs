/*
 * Envelope for a JSON reply: a success flag, a message and a list of items of one type, mapped by
 * Newtonsoft.
 */
using Newtonsoft.Json;

namespace InternalMobileMAUI.Models
{
    public class GenericResponse<T>
    {
        [JsonProperty("status")]
        public bool Status { get; set; } = false!;
        [JsonProperty("message")]
        public string Message { get; set; } = null!;
        [JsonProperty("data")]
        public List<T> Data { get; set; } = null!;
    }
}
