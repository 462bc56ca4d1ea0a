using eBay.Services.Finding;
using Xunit;

namespace Backend.Tests;

[Collection("stand-ins")]
public class FindingTests
{
    [Fact]
    public void KeywordsFindTheMatchingListings()
    {
        var response = StandInsFixture.FindingClient().findItemsByKeywords(new FindItemsByKeywordsRequest { keywords = "canon lens" });

        Assert.Equal(AckValue.Success, response.ack);
        Assert.Equal(new[] { "110000000001", "110000000002", "110000000005" }, response.searchResult.item.Select(i => i.itemId));
        Assert.Equal(89.99, response.searchResult.item[0].sellingStatus.currentPrice.Value);
        Assert.Equal(3, response.paginationOutput.totalEntries);
    }
}
