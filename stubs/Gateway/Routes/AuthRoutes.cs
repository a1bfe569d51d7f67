// Stand-in for the organisation's back-end gateway: the token route (ApiRoutes.Token).
namespace Gateway.Routes
{
    /// <summary>
    /// OAuth-style token route at the base path itself: a form post with grant_type=password
    /// (username, password) or grant_type=refresh_token (refresh_token), answered with a
    /// ResultMessage whose Data is a TokenResult (access_token, token_type, expires_in,
    /// refresh_token, UserName; error and error_description on failure).
    /// </summary>
    public static class AuthRoutes
    {
        /// <summary>Maps the routes on the base group.</summary>
        public static void Map(RouteGroupBuilder group, GatewayState state)
        {
            group.MapPost("", async (HttpRequest request) =>
            {
                if (!request.HasFormContentType)
                    return Refuse(400, "invalid_request", "The request must be form-url-encoded.");
                var form = await request.ReadFormAsync();
                Employee user;
                switch ((string)form["grant_type"])
                {
                    case "password":
                        user = state.CheckPassword(form["username"], form["password"]);
                        if (user == null)
                            return Refuse(400, "invalid_grant", "The user name or password is incorrect.");
                        break;
                    case "refresh_token":
                        user = state.Redeem(form["refresh_token"]);
                        if (user == null)
                            return Refuse(400, "invalid_grant", "The refresh token is invalid.");
                        break;
                    default:
                        return Refuse(400, "unsupported_grant_type", "grant_type must be password or refresh_token.");
                }
                var (access, refresh) = state.Issue(user);
                return GatewayServer.Reply(new Dictionary<string, object>
                {
                    ["access_token"] = access,
                    ["token_type"] = "bearer",
                    ["expires_in"] = GatewayState.TokenLifetime,
                    ["refresh_token"] = refresh,
                    ["UserName"] = user.Code
                });
            });
        }

        private static IResult Refuse(int status, string error, string description) =>
            GatewayServer.Reply(new Dictionary<string, object> { ["error"] = error, ["error_description"] = description }, status, description);
    }
}
