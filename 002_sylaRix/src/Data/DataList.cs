namespace sylaRix.Data
{
    /// <summary>One listing a search found.</summary>
    public class DataList
    {
        public string ItemID { get; set; }
        public string Title { get; set; }
        public double Price { get; set; }
        public string Currency { get; set; }
        public string Seller { get; set; }
        public string ViewUrl { get; set; }
        public FoundTime FoundTime { get; set; } = new FoundTime(DateTime.UtcNow);
    }

    /// <summary>When a listing was found.</summary>
    public sealed class FoundTime
    {
        public FoundTime(DateTime utc)
        {
            Utc = utc;
        }

        public DateTime Utc { get; }
    }
}
