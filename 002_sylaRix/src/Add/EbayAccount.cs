using sylaRix.Purchasing.OrderApi;

namespace sylaRix.Add
{
    /// <summary>A linked eBay account: its token, its user, the browser its pages open in and its shipping address.</summary>
    public class EbayAccount
    {
        public string TokenPo { get; set; }
        public string UserName { get; set; }
        public string BrowserName { get; set; }
        public string BrowserPath { get; set; }
        public ShippingAddress ShippingAddress { get; set; }
    }
}
