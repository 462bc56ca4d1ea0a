using System.Collections.Specialized;
using System.Net;
using System.Text.Json;
using sylaRix.Add;
using sylaRix.Intl;
using sylaRix.Properties;

namespace sylaRix.Auth
{
    /// <summary>
    /// eBay's OAuth sign-in: the consent page opens in the browser with a fresh state, and once the
    /// user has consented, ConfirmOAuth exchanges that state for a user token.
    /// </summary>
    public class Authenticator
    {
        /// <summary>The state of the consent page last opened.</summary>
        private static string _pendingState;

        private readonly EbayAccount _account = new EbayAccount();
        private string _userToken;
        private DateTime _expiresUtc;

        public static string GetOAuthUrl(EBaySite site)
        {
            _pendingState = Guid.NewGuid().ToString("N");
            var settings = Settings.Default;
            return settings.OAuthUrl + "/authorize?client_id=" + Uri.EscapeDataString(settings.AppId) +
                   "&redirect_uri=" + Uri.EscapeDataString(settings.RuName) +
                   "&response_type=code&scope=" + Uri.EscapeDataString("https://api.ebay.com/oauth/api_scope/buy.offer.auction") +
                   "&site=" + site.Domain + "&state=" + _pendingState;
        }

        public void ConfirmOAuth()
        {
            using var web = new WebClient();
            var body = web.UploadValues(Settings.Default.OAuthUrl + "/token",
                new NameValueCollection { { "grant_type", "authorization_code" }, { "state", _pendingState } });
            using var doc = JsonDocument.Parse(body);
            _userToken = doc.RootElement.GetProperty("access_token").GetString();
            _expiresUtc = DateTime.UtcNow.AddSeconds(doc.RootElement.GetProperty("expires_in").GetInt32());
            _account.TokenPo = _userToken;
        }

        public bool IsOAuthTokenValid() => !string.IsNullOrEmpty(_userToken) && DateTime.UtcNow < _expiresUtc;

        /// <summary>The account this sign-in links; it keeps its shipping address between dialogs.</summary>
        public EbayAccount GetEBayAccount() => _account;

        public string GetOAuthUserToken() => _userToken;
    }
}
