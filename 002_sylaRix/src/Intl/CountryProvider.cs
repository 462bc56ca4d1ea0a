using eBay.Service.Core.Soap;

namespace sylaRix.Intl
{
    /// <summary>The eBay sites an account can be linked on.</summary>
    public static class CountryProvider
    {
        private static readonly EBaySite[] Sites =
        {
            new EBaySite("United States", SiteCodeType.US, "ebay.com"),
            new EBaySite("United Kingdom", SiteCodeType.UK, "ebay.co.uk"),
            new EBaySite("Germany", SiteCodeType.Germany, "ebay.de"),
            new EBaySite("Australia", SiteCodeType.Australia, "ebay.com.au"),
            new EBaySite("Canada", SiteCodeType.Canada, "ebay.ca"),
            new EBaySite("France", SiteCodeType.France, "ebay.fr"),
            new EBaySite("Italy", SiteCodeType.Italy, "ebay.it"),
            new EBaySite("Spain", SiteCodeType.Spain, "ebay.es"),
        };

        public static string[] GetEbaySiteNameList() => Sites.Select(s => s.Name).ToArray();

        /// <summary>The site of that name, or null.</summary>
        public static EBaySite GetEbaySite(string name) => Sites.FirstOrDefault(s => s.Name == name);
    }
}
