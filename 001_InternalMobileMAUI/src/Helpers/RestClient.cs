/*
 * Sends HTTP requests to the app's API and turns the JSON replies into ResultMessage<T>. Each
 * closed RestClient<T> builds one static HttpClient, once, from API_BASE_ADDRESS or
 * API.BaseAddress. A BearerHandler inside that client adds the stored token to every request. Get,
 * Post and PostFormData parse replies with ClaimsServerConverter, GetByte keeps the raw body, and
 * External routes first pass through Local. Every method swallows its exceptions and returns null
 * on any failure, so callers must check for null.
 */
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Settings;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http.Headers;
using System.Security.Claims;
using System.Text;

namespace InternalMobileMAUI.Helpers
{
    /// <summary>
    /// Reads the claims of a server UserInfo ({Type, Value}).
    /// </summary>
    internal class ClaimsServerConverter : JsonConverter
    {
        /// <summary>
        /// Only Claim values use this converter; every other type in the reply is read by
        /// Newtonsoft's default handling.
        /// </summary>
        public override bool CanConvert(Type objectType) => objectType == typeof(Claim);
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var claim = JObject.Load(reader);
            // Only Type and Value are read. If either key is missing, Claim's constructor throws
            // ArgumentNullException, which the calling RestClient method catches and turns into a
            // null result.
            return new Claim((string)claim["Type"], (string)claim["Value"]);
        }
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // Writes the same {Type, Value} shape that ReadJson expects, so a claim round-trips.
            serializer.Serialize(writer, new { ((Claim)value).Type, ((Claim)value).Value });
        }
    }
    /// <summary>
    /// Writes and reads the claims of the stored UserInfo ({Type, Value}).
    /// </summary>
    internal class ClaimsConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType) => objectType == typeof(Claim);
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // Reads the same {Type, Value} shape as ClaimsServerConverter.
            var claim = JObject.Load(reader);
            return new Claim((string)claim["Type"], (string)claim["Value"]);
        }
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            serializer.Serialize(writer, new { ((Claim)value).Type, ((Claim)value).Value });
        }
    }

    /// <summary>
    /// Each closed type such as RestClient&lt;string&gt; gets its own static client field and
    /// static constructor, so the bearer token that Setting.SetToken stored is read per request.
    /// </summary>
    public static class RestClient<T>
    {
        public const string API_KEY = "YOUR_API_KEY";
        /// <summary>
        /// Shared by all calls on the same closed type and set only in the static constructor
        /// below.
        /// </summary>
        static HttpClient client;
        static RestClient()
        {
            // The environment variable wins over API.BaseAddress. It is read once, when the type
            // is first used, so changing it later has no effect on this client.
            var address = Environment.GetEnvironmentVariable("API_BASE_ADDRESS") ?? API.BaseAddress;
            // The trailing slash makes relative routes append to the base path. With a base ending
            // in /api, "Task/getCategories" resolves to /api/Task/getCategories; without the
            // slash, standard URI resolution would replace the "api" segment.
            client = new HttpClient(new BearerHandler { InnerHandler = new HttpClientHandler() }) { BaseAddress = new Uri(address.TrimEnd('/') + "/") };
        }

        /// <summary>
        /// Puts the stored token on each request.
        /// </summary>
        private class BearerHandler : DelegatingHandler
        {
            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                // The pattern skips both a null and an empty token, so no Authorization header is
                // sent until a non-empty token is stored.
                if (Setting.Token is { Length: > 0 } token)
                    request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
                // The header must be set before this call, because the inner handler is what
                // actually sends the request.
                return base.SendAsync(request, cancellationToken);
            }
        }

        /// <summary>
        /// The model as a JSON body written with Newtonsoft, so [JsonProperty] names and public fields hold.
        /// </summary>
        private static StringContent Json(object model) => new(JsonConvert.SerializeObject(model), Encoding.UTF8, "application/json");

        /// <summary>
        /// An absolute route of another host goes, under its path, to the gateway that
        /// API_BASE_ADDRESS names when that is set, so runs here stay on this machine.
        /// </summary>
        private static string Local(string url) => Environment.GetEnvironmentVariable("API_BASE_ADDRESS") != null && Uri.TryCreate(url, UriKind.Absolute, out var uri) ? uri.PathAndQuery.TrimStart('/') : url;

        /// <summary>
        /// These routes may be absolute URLs on another host. An absolute URL is used as is unless
        /// API_BASE_ADDRESS is set; Local then keeps only its path and query, for example
        /// /api/X?y=1 becomes api/X?y=1, which resolves against the base address.
        /// </summary>
        public static class External
        {
            public static async Task<ResultMessage<T>> Get(string url)
            {
                ResultMessage<T> result = null;
                try
                {
                    var response = await client.GetAsync(Local(url));
                    if (response.IsSuccessStatusCode)
                    {
                        var resultJson = await response.Content.ReadAsStringAsync();
                        result = JsonConvert.DeserializeObject<ResultMessage<T>>(resultJson, new ClaimsServerConverter());
                        // A reply without a StatusCode leaves the enum at 0, so the HTTP status
                        // fills it in. If the body parses to null, this line throws, and the catch
                        // returns null.
                        if (result.StatusCode == 0) result.StatusCode = response.StatusCode;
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
                var url = Local(route);
                ResultMessage<T> result = default;
                try
                {
                    // Unlike External.Get, this returns after the try, falling through to the
                    // final return with the same result.
                    var response = await client.PostAsync(url, Json(model));
                    if (response.IsSuccessStatusCode)
                    {
                        var resultJson = await response.Content.ReadAsStringAsync();
                        result = JsonConvert.DeserializeObject<ResultMessage<T>>(resultJson, new ClaimsServerConverter());
                        if (result.StatusCode == 0) result.StatusCode = response.StatusCode;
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

        /// <summary>
        /// The URL is passed as given, without Local, so an absolute URL always goes to its own
        /// host.
        /// </summary>
        public static async Task<ResultMessage<T>> Get(string url)
        {
            ResultMessage<T> result = null;
            try
            {
                // The status code is not checked here. An error response whose body parses as
                // ResultMessage is returned with its status code, and a body that fails to parse
                // gives null.
                var response = await client.GetAsync(url);
                var resultJson = await response.Content.ReadAsStringAsync();
                result = JsonConvert.DeserializeObject<ResultMessage<T>>(resultJson, new ClaimsServerConverter());
                if (result.StatusCode == 0) result.StatusCode = response.StatusCode;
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


        /// <summary>
        /// Always returns ResultMessage&lt;byte[]&gt;, whatever T is. Data holds the whole body and
        /// StatusCode holds the HTTP status; a non-success status or any exception gives null.
        /// </summary>
        public static async Task<ResultMessage<byte[]>> GetByte(string url)
        {
            ResultMessage<byte[]> result = null;
            try
            {
                var response = await client.GetAsync(url);
                if (response.IsSuccessStatusCode)
                {
                    // The body is the file itself, not JSON.
                    byte[] bytes = await response.Content.ReadAsByteArrayAsync();
                    result = new ResultMessage<byte[]> { StatusCode = response.StatusCode };
                    result.Data = bytes;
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
            // A relative route is resolved against the base address.
            ResultMessage<T> result = null;
            try
            {
                // The model becomes the JSON body through Json; a null model is sent as the JSON
                // text null.
                var response = await client.PostAsync(route, Json(model));
                if (response.IsSuccessStatusCode)
                {
                    var resultJson = await response.Content.ReadAsStringAsync();
                    result = JsonConvert.DeserializeObject<ResultMessage<T>>(resultJson, new ClaimsServerConverter());
                    if (result.StatusCode == 0) result.StatusCode = response.StatusCode;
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
            ResultMessage<T> result = null;
            try
            {
                // The pairs are sent form-URL-encoded. A null dictionary makes
                // FormUrlEncodedContent throw, which the catch below turns into a null result.
                var response = await client.PostAsync(route, new FormUrlEncodedContent(values));
                if (response.IsSuccessStatusCode)
                {
                    var resultJson = await response.Content.ReadAsStringAsync();
                    result = JsonConvert.DeserializeObject<ResultMessage<T>>(resultJson, new ClaimsServerConverter());
                    if (result.StatusCode == 0) result.StatusCode = response.StatusCode;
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
