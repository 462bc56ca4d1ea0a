using eBay.Services.Finding;
using Xunit;

namespace Backend.Tests;

[Collection("stand-ins")]
public class FindingTests
{
    private static string[] Ids(BaseFindingServiceResponse response) => response.searchResult.item.Select(i => i.itemId).ToArray();

    [Fact]
    public void EveryOperationAnswersFromTheCatalogue()
    {
        var client = StandInsFixture.FindingClient();

        var keywords = client.findItemsByKeywords(new FindItemsByKeywordsRequest { keywords = "canon lens" });
        Assert.Equal(AckValue.Success, keywords.ack);
        Assert.Equal(new[] { "110000000001", "110000000002", "110000000005" }, Ids(keywords));
        Assert.Equal(89.99, keywords.searchResult.item[0].sellingStatus.currentPrice.Value);
        Assert.Equal("lens_corner", keywords.searchResult.item[0].sellerInfo.sellerUserName);

        Assert.Equal(new[] { "110000000007" }, Ids(client.findItemsByCategory(new FindItemsByCategoryRequest { categoryId = new[] { "30090" } })));
        Assert.Equal(new[] { "110000000004", "110000000005" },
            Ids(client.findItemsIneBayStores(new FindItemsIneBayStoresRequest { storeName = "Camera Depot" })));
        Assert.Equal(new[] { "110000000001" },
            Ids(client.findItemsByProduct(new FindItemsByProductRequest { productId = new ProductId { type = "ReferenceID", Value = "178654321" } })));
        Assert.Equal(new[] { "110000000002", "110000000003", "110000000008" },
            Ids(client.findItemsByImage(new FindItemsByImageRequest { itemId = "110000000001" })));
        Assert.Equal(new[] { "110000000011" }, Ids(client.findCompletedItems(new FindCompletedItemsRequest { keywords = "sony" })));
        Assert.Equal(new[] { "110000000001", "110000000002", "110000000003", "110000000008" },
            Ids(client.findItemsAdvanced(new FindItemsAdvancedRequest { keywords = "lens", categoryId = new[] { "3323" } })));
        Assert.Equal(new[] { "110000000001", "110000000002" },
            Ids(client.findItemsForFavoriteSearch(new FindItemsForFavoriteSearchRequest { searchId = 501, searchIdSpecified = true })));

        var histograms = client.getHistograms(new GetHistogramsRequest { categoryId = "3323" });
        Assert.Equal(4, histograms.categoryHistogramContainer.categoryHistogram.Single().count);
        Assert.Equal(new[] { "Used:3", "New:1" },
            histograms.conditionHistogramContainer.conditionHistogram.Select(h => h.condition.conditionDisplayName + ":" + h.count));

        Assert.Equal("1.13.0", client.getVersion(new GetVersionRequest()).version);
        Assert.Equal("canon lens", client.getSearchKeywordsRecommendation(new GetSearchKeywordsRecommendationRequest { keywords = "cannon lenz" }).keywords);

        var none = client.findItemsByKeywords(new FindItemsByKeywordsRequest { keywords = "typewriter" });
        Assert.Equal(AckValue.Success, none.ack);
        Assert.Equal(0, none.searchResult.count);
        Assert.Equal(0, none.paginationOutput.totalEntries);
    }

    [Fact]
    public void PriceFiltersSortOrderAndPagesShapeTheResult()
    {
        var request = new FindItemsByKeywordsRequest
        {
            keywords = "lens",
            itemFilter = new[]
            {
                new ItemFilter { name = ItemFilterType.MinPrice, value = new[] { "90" } },
                new ItemFilter { name = ItemFilterType.MaxPrice, value = new[] { "1200" } },
            },
            sortOrder = SortOrderType.PricePlusShippingHighest,
            sortOrderSpecified = true,
            paginationInput = new PaginationInput { entriesPerPage = 2, pageNumber = 2 },
        };

        var response = StandInsFixture.FindingClient().findItemsByKeywords(request);

        // Lenses from 90 to 1200, by price plus shipping: 1165, 411.99, 257.50, 154.50.
        Assert.Equal(new[] { "110000000002", "110000000003" }, Ids(response));
        Assert.Equal(4, response.paginationOutput.totalEntries);
        Assert.Equal(2, response.paginationOutput.totalPages);
    }

    [Fact]
    public void AnUnknownSavedSearchFails()
    {
        var response = StandInsFixture.FindingClient().findItemsForFavoriteSearch(new FindItemsForFavoriteSearchRequest { searchName = "nothing saved" });

        Assert.Equal(AckValue.Failure, response.ack);
        Assert.Equal("The saved search was not found", response.errorMessage.Single().message);
    }
}
