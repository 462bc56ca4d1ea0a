using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using eBay.Service.Core.Sdk;
using eBay.Service.Core.Soap;
using sylaRix.Properties;

namespace sylaRix.Network
{
    /// <summary>eBay's REST calls on behalf of the user whose OAuth token the context carries.</summary>
    public class ApiService
    {
        private readonly ApiContext _context;

        public ApiService(ApiContext context)
        {
            _context = context;
        }

        /// <summary>The signed-in user, from the identity service.</summary>
        public async Task<UserType> GetUser()
        {
            using var http = new HttpClient();
            http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", _context.ApiCredential.eBayToken);
            using var doc = JsonDocument.Parse(await http.GetStringAsync(Settings.Default.OAuthUrl + "/identity/user"));
            return new UserType { UserID = doc.RootElement.GetProperty("username").GetString() };
        }
    }
}
