// Stand-in for eBay's .NET SDK: the API context and the sign-in calls (session id, token, token
// status, user). It issues session ids and tokens itself, in this process: a token is fetched only
// for a session it issued, and only a token it issued is Active and has a user.
using System;
using System.Collections.Concurrent;

namespace eBay.Service.Core.Sdk
{
    public class ApiCredential
    {
        public string eBayToken { get; set; }
    }

    public class ApiContext
    {
        public string RuName { get; set; }
        public ApiCredential ApiCredential { get; set; } = new ApiCredential();
        public Soap.SiteCodeType Site { get; set; }
    }

    public class ApiException : Exception
    {
        public ApiException(string message) : base(message) { }
    }

    /// <summary>The sessions and tokens this stand-in has issued.</summary>
    internal static class SignIn
    {
        internal static readonly ConcurrentDictionary<string, string> Sessions = new ConcurrentDictionary<string, string>();
        internal static readonly ConcurrentDictionary<string, string> TokenUsers = new ConcurrentDictionary<string, string>();
        internal static readonly ConcurrentDictionary<string, DateTime> TokenExpiry = new ConcurrentDictionary<string, DateTime>();

        internal static string UserOf(ApiContext context)
        {
            var token = context.ApiCredential?.eBayToken ?? "";
            if (!TokenUsers.TryGetValue(token, out var user)) throw new ApiException("Invalid IAF token supplied.");
            return user;
        }
    }
}

namespace eBay.Service.Core.Soap
{
    public enum SiteCodeType { US, UK, Germany, Australia, Canada, France, Italy, Spain }

    public enum TokenStatusCodeType { Active, Expired, RevokedByeBay, RevokedByUser, RevokedByApp, Invalid }

    public class TokenStatusType
    {
        public TokenStatusCodeType Status { get; set; }
        public DateTime? ExpirationTime { get; set; }
    }

    public class UserType
    {
        public string UserID { get; set; }
    }
}

namespace eBay.Service.Call
{
    using eBay.Service.Core.Sdk;
    using eBay.Service.Core.Soap;

    public abstract class ApiCall
    {
        protected ApiCall(ApiContext context) => ApiContext = context;

        public ApiContext ApiContext { get; }
    }

    public class GetSessionIDCall : ApiCall
    {
        public GetSessionIDCall(ApiContext context) : base(context) { }

        public string GetSessionID(string ruName)
        {
            var session = "SESS" + Guid.NewGuid().ToString("N");
            SignIn.Sessions[session] = ruName;
            return session;
        }
    }

    public class FetchTokenCall : ApiCall
    {
        public FetchTokenCall(ApiContext context) : base(context) { }

        public string FetchToken(string sessionId)
        {
            if (!SignIn.Sessions.TryRemove(sessionId ?? "", out _))
                throw new ApiException("The end user has not completed Auth & Auth sign in flow.");

            var token = "AgAAAA**" + Guid.NewGuid().ToString("N");
            SignIn.TokenUsers[token] = "user_" + token.Substring(8, 8);
            SignIn.TokenExpiry[token] = DateTime.UtcNow.AddMonths(18);
            return token;
        }
    }

    public class GetTokenStatusCall : ApiCall
    {
        public GetTokenStatusCall(ApiContext context) : base(context) { }

        public TokenStatusType GetTokenStatus()
        {
            var token = ApiContext.ApiCredential?.eBayToken ?? "";
            return SignIn.TokenExpiry.TryGetValue(token, out var expiry)
                ? new TokenStatusType { Status = expiry > DateTime.UtcNow ? TokenStatusCodeType.Active : TokenStatusCodeType.Expired, ExpirationTime = expiry }
                : new TokenStatusType { Status = TokenStatusCodeType.Invalid };
        }
    }

    public class GetUserCall : ApiCall
    {
        public GetUserCall(ApiContext context) : base(context) { }

        public UserType GetUser() => new UserType { UserID = SignIn.UserOf(ApiContext) };
    }
}
