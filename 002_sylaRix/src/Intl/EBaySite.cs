using eBay.Service.Core.Soap;

namespace sylaRix.Intl
{
    public class EBaySite
    {
        public EBaySite(string name, SiteCodeType siteCode, string domain)
        {
            Name = name;
            SiteCode = siteCode;
            Domain = domain;
        }

        public string Name { get; }
        public SiteCodeType SiteCode { get; }

        /// <summary>The site's domain, such as "ebay.com".</summary>
        public string Domain { get; }
    }
}
