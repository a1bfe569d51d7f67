/*
 * Maps an OAuth-style token reply onto properties, renaming snake_case JSON fields such as
 * access_token.
 */
using Newtonsoft.Json;

namespace InternalMobileMAUI.Models;

public class TokenResult
{
    [JsonProperty("access_token")]
    public string Token { get; set; }

    [JsonProperty("token_type")]
    public string TokenType { get; set; }

    /// <summary>
    /// Lifetime in seconds, as the expires_in field gives it.
    /// </summary>
    [JsonProperty("expires_in")]
    public int ExpiresIn { get; set; }

    [JsonProperty("refresh_token")]
    public string RefreshToken { get; set; }

    [JsonProperty("error")]
    public string Error { get; set; }

    [JsonProperty("error_description")]
    public string ErrorDescription { get; set; }

    [JsonProperty("UserName")]
    public string UserName { get; set; }
}
