// Stand-in for eBay's OAuth sign-in: the consent page grants the state it is opened with, the
// token endpoint gives a user token for a granted state, and the identity endpoint names the
// token's user.
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Threading;
using System.Web;

namespace StandIns
{
    public sealed class OAuthService
    {
        private readonly ConcurrentDictionary<string, string> grantedStates = new ConcurrentDictionary<string, string>();
        private readonly ConcurrentDictionary<string, string> tokenUsers = new ConcurrentDictionary<string, string>();
        private int users;

        public Reply Handle(string action, HttpListenerRequest request, string body)
        {
            switch (action)
            {
                case "authorize":
                    var user = "sandbox_user_" + Interlocked.Increment(ref users);
                    grantedStates[request.QueryString["state"] ?? ""] = user;
                    Console.WriteLine("oauth: " + user + " consented");
                    return new Reply(200, "text/html", "<html><body>Signed in as " + user + ". You can close this window and click Confirm.</body></html>");

                case "token":
                    var form = HttpUtility.ParseQueryString(body);
                    if (!grantedStates.TryRemove(form["state"] ?? "", out var granted))
                        return new Reply(400, "application/json", "{\"error\":\"invalid_grant\",\"error_description\":\"the user has not consented\"}");
                    var token = "v^1.1#i^1#" + Guid.NewGuid().ToString("N");
                    tokenUsers[token] = granted;
                    return new Reply(200, "application/json", "{\"access_token\":\"" + token + "\",\"expires_in\":7200,\"token_type\":\"User Access Token\"}");

                case "identity/user":
                    var bearer = (request.Headers["Authorization"] ?? "").Replace("Bearer ", "");
                    return tokenUsers.TryGetValue(bearer, out var owner)
                        ? new Reply(200, "application/json", "{\"userId\":\"" + owner + "\",\"username\":\"" + owner + "\"}")
                        : new Reply(401, "application/json", "{\"errors\":[{\"message\":\"Invalid access token\"}]}");

                default:
                    return new Reply(404, "text/plain", "Not found");
            }
        }
    }
}
