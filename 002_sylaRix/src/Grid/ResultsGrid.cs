using System.Data;
using sylaRix.Data;

namespace sylaRix.Grid
{
    /// <summary>The table behind the grid of found listings; the filters' expressions name its columns.</summary>
    public static class ResultsGrid
    {
        public static DataTable CreateTable()
        {
            var table = new DataTable("Listings");
            table.Columns.Add("ItemID", typeof(string));
            table.Columns.Add("Title", typeof(string));
            table.Columns.Add("Price", typeof(double));
            table.Columns.Add("Currency", typeof(string));
            table.Columns.Add("Seller", typeof(string));
            table.Columns.Add("Url", typeof(string));
            table.Columns.Add("Found", typeof(DateTime));
            return table;
        }

        public static DataRow Add(DataTable table, DataList listing)
            => table.Rows.Add(listing.ItemID, listing.Title, listing.Price, listing.Currency, listing.Seller, listing.ViewUrl, listing.FoundTime.Utc.ToLocalTime());
    }
}
