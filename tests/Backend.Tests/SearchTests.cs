using System.Data;
using System.Reflection;
using sylaRix.Data;
using sylaRix.Filters;
using sylaRix.Grid;
using sylaRix.Intl;
using sylaRix.Item;
using sylaRix.Search;
using Xunit;

namespace Backend.Tests;

[Collection("stand-ins")]
public class SearchTests
{
    private static readonly List<(XFilterClass, IFilterAction)> NoFilters = new();

    private static ListingSearch Search(DataTable table, List<(XFilterClass, IFilterAction)> filters)
    {
        CacheManager.ClearCache();
        return new ListingSearch(StandInsFixture.FindingClient, table, filters, null, null, CountryProvider.GetEbaySite("United States"));
    }

    [Fact]
    public async Task ASearchPutsOnlyTheListingsNotSeenYetIntoTheGrid()
    {
        var table = ResultsGrid.CreateTable();
        var search = Search(table, NoFilters);

        Assert.Equal((3, 3), await search.RunAsync("canon lens"));
        Assert.Equal((3, 0), await search.RunAsync("canon lens"));
        Assert.Equal((4, 3), await search.RunAsync("camera"));

        Assert.Equal(6, table.Rows.Count);
        Assert.Equal("Canon EF 50mm f/1.8 STM Lens", table.Rows[0]["Title"]);
        Assert.Equal(89.99, table.Rows[0]["Price"]);
    }

    [Fact]
    public void TheCacheForgetsAListingAfterTenMinutes()
    {
        CacheManager.ClearCache();
        CacheManager.AddItem(new DataList { ItemID = "old", FoundTime = new FoundTime(DateTime.UtcNow.AddMinutes(-11)) });
        CacheManager.AddItem(new DataList { ItemID = "recent", FoundTime = new FoundTime(DateTime.UtcNow.AddMinutes(-9)) });

        typeof(CacheManager).GetMethod("EvictExpired", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { null });

        Assert.False(CacheManager.TryGetValue("old", out _));
        Assert.True(CacheManager.TryGetValue("recent", out _));
    }

    [Fact]
    public async Task EachNewListingGoesThroughEveryFiltersAction()
    {
        var file = Path.GetTempFileName();
        File.WriteAllLines(file, new[]
        {
            "# comment",
            "cheap\tPrice < 100\tSEND_TO_WEBHOOK\tWebhookUrl=https://hooks.example/cheap?a=1",
            "no url\tPrice < 100\tSEND_TO_WEBHOOK",
            "broken\tPrice <<< 1\tSEND_TO_WEBHOOK\tWebhookUrl=https://hooks.example/broken",
            "unknown\tPrice < 1\tSEND_TO_NOWHERE",
        });
        var filters = FilterStore.Load(file);
        var search = Search(ResultsGrid.CreateTable(), filters);
        var results = new List<string>();
        search.FilterResult += results.Add;

        await search.RunAsync("canon lens");

        Assert.Equal(new[] { "cheap", "broken" }, filters.Select(f => f.Filter.Alias));
        Assert.Equal(6, results.Count);
        Assert.Equal("Filter cheap, 110000000001: Would send to webhook: https://hooks.example/cheap?a=1", results[0]);
        Assert.StartsWith("Filter broken, 110000000001: Failed to process webhook action: ", results[1]);
        Assert.Equal("Filter cheap, 110000000002: No match for webhook", results[2]);
    }

    [Fact]
    public void AWebhookFilterWithoutAUrlIsRefused()
    {
        var action = new SendToWebhookAction();

        Assert.False(action.ValidateConfiguration(new XFilterClass(), out var error));
        Assert.Equal("Webhook URL must be configured", error);
    }
}
