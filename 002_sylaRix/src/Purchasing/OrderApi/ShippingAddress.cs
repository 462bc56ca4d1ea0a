namespace sylaRix.Purchasing.OrderApi
{
    /// <summary>The address an order ships to, with the Order API's field names.</summary>
    public class ShippingAddress
    {
        public string addressLine1 { get; set; }
        public string addressLine2 { get; set; }
        public string city { get; set; }
        public string country { get; set; }
        public string postalCode { get; set; }
        public string phoneNumber { get; set; }
        public string recipient { get; set; }
        public string stateOrProvince { get; set; }
    }
}
