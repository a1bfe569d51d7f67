using InternalMobileMAUI.Models;
using Newtonsoft.Json;

namespace InternalMobileMAUI.Helpers
{
    internal class ClaimsServerConverter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
        }
    }
    internal class ClaimsConverter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
        }
    }

    /// <summary>
    /// Each closed type such as RestClient&lt;string&gt; gets its own static client field and
    /// static constructor. Setup done for one T therefore does not carry over to another.
    /// </summary>
    public static class RestClient<T>
    {
        public const string API_KEY = "YOUR_API_KEY";
        static HttpClient client;
        static RestClient()
        {
        }

        public static class External
        {
            /// <summary>
            /// Deserializes only on a success status code. A failed status, a network error or
            /// unparsable JSON all yield null.
            /// </summary>
            public static async Task<ResultMessage<T>> Get(string url)
            {
                ResultMessage<T> result = null;
                // Every exception is swallowed, so callers must treat a null result as failure,
                // with no reason available.
                try
                {
                    var response = await client.GetAsync(url);
                    if (response.IsSuccessStatusCode)
                    {
                        var resultJson = await response.Content.ReadAsStringAsync();
                        result = JsonConvert.DeserializeObject<ResultMessage<T>>(resultJson);
                        return result;
                    }
                    else
                        throw new HttpRequestException(response.StatusCode.ToString());

                }
                catch (HttpRequestException ex)
                {

                }
                catch (Exception ex)
                {
                }
                return result;
            }
            public static async Task<ResultMessage<T>> Post(string route, object model)
            {
                var url = route;
                ResultMessage<T> result = default;
                try
                {
                    var response = await client.PostAsJsonAsync(url, model);
                    if (response.IsSuccessStatusCode)
                    {
                        var resultJson = await response.Content.ReadAsStringAsync();
                        result = JsonConvert.DeserializeObject<ResultMessage<T>>(resultJson);
                    }
                    else
                        throw new HttpRequestException(response.StatusCode.ToString());

                }
                catch (HttpRequestException ex)
                {

                }
                catch (Exception ex)
                {
                }
                return result;
            }
        }

        public static async Task<ResultMessage<T>> Get(string url)
        {
            ResultMessage<T> result = null;
            try
            {
                // The status code is not checked here. An error response whose body parses as
                // ResultMessage is returned like a success, and a body that fails to parse gives
                // null.
                var response = await client.GetAsync(url);
                var resultJson = await response.Content.ReadAsStringAsync();
                result = JsonConvert.DeserializeObject<ResultMessage<T>>(resultJson);
                return result;

            }
            catch (HttpRequestException ex)
            {

            }
            catch (Exception ex)
            {

            }
            return result;
        }


        public static async Task<ResultMessage<byte[]>> GetByte(string url)
        {
            url += "";
            ResultMessage<byte[]> result = null;
            try
            {
                var response = await client.GetAsync(url);
                if (response.IsSuccessStatusCode)
                {
                    var resultJson = await response.Content.ReadAsStringAsync();
                    // GetAsync buffers the content by default, so it can be read as text and again
                    // as bytes. The raw bytes then replace data after the JSON parse.
                    byte[] bytes = await response.Content.ReadAsByteArrayAsync();
                    result = JsonConvert.DeserializeObject<ResultMessage<byte[]>>(resultJson);
                    // An empty body deserializes to null, making this assignment throw. The caught
                    // exception then leaves the method returning null.
                    result.data = bytes;
                }
                else
                    throw new HttpRequestException(response.StatusCode.ToString());

            }
            catch (HttpRequestException ex)
            {

            }
            catch (Exception ex)
            {
            }
            return result;
        }

        public static async Task<ResultMessage<T>> Post(string route, object model)
        {
            // Built outside the try block, so a relative route makes new Uri throw
            // UriFormatException to the caller instead of returning null.
            Uri url = new Uri(route);
            ResultMessage<T> result = null;
            try
            {
                var response = await client.PostAsJsonAsync(url, model);
                if (response.IsSuccessStatusCode)
                {
                    var resultJson = await response.Content.ReadAsStringAsync();
                    result = JsonConvert.DeserializeObject<ResultMessage<T>>(resultJson);
                }
                else
                    throw new HttpRequestException(response.StatusCode.ToString());

            }
            catch (HttpRequestException ex)
            {

            }
            catch (Exception ex)
            {
            }
            return result;
        }

        public static async Task<ResultMessage<T>> PostFormData(string route, Dictionary<string, string> values)
        {
            var url = route;

            ResultMessage<T> result = null;
            try
            {
                // Values are sent form-url-encoded, not as JSON. A null dictionary throws inside
                // the try block and yields null.
                var response = await client.PostAsync(url, new FormUrlEncodedContent(values));
                if (response.IsSuccessStatusCode)
                {
                    var resultJson = await response.Content.ReadAsStringAsync();
                    result = JsonConvert.DeserializeObject<ResultMessage<T>>(resultJson);
                }
                else
                    throw new HttpRequestException(response.StatusCode.ToString());

            }
            catch (HttpRequestException ex)
            {

            }
            catch (Exception ex)
            {
            }
            return result;
        }

    }
}
