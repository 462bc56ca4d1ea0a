using eBay.Service.Core.Sdk;
using eBay.Service.Core.Soap;
using sylaRix.Properties;

namespace sylaRix.Prefs
{
    /// <summary>The API contexts the program's eBay calls go through.</summary>
    public static class ConnectionConfig
    {
        /// <summary>The application's own context, for the sign-in calls.</summary>
        public static ApiContext GetAuthenticatedApiContext() => new ApiContext { RuName = Settings.Default.RuName };

        /// <summary>A context for a site, on behalf of the user whose token it carries.</summary>
        public static ApiContext GetApiContextPlaceOffer(SiteCodeType siteCode, string token)
            => new ApiContext { RuName = Settings.Default.RuName, Site = siteCode, ApiCredential = new ApiCredential { eBayToken = token } };
    }
}
