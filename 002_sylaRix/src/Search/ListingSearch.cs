using System.Data;
using eBay.Services.Finding;
using sylaRix.Data;
using sylaRix.Filters;
using sylaRix.Grid;
using sylaRix.Intl;
using sylaRix.Item;
using sylaRix.Telegram;

namespace sylaRix.Search
{
    /// <summary>
    /// A search by keywords through the Finding service. Each listing not seen in the last ten minutes
    /// goes into the grid's table, through every filter's action and, when alerts are on, to Telegram.
    /// </summary>
    internal sealed class ListingSearch
    {
        private readonly Func<FindingServicePortTypeClient> _client;
        private readonly DataTable _results;
        private readonly IReadOnlyList<(XFilterClass Filter, IFilterAction Action)> _filters;
        private readonly TelegramSender _telegram;
        private readonly string _chatId;
        private readonly EBaySite _site;

        public ListingSearch(Func<FindingServicePortTypeClient> client, DataTable results,
            IReadOnlyList<(XFilterClass Filter, IFilterAction Action)> filters, TelegramSender telegram, string chatId, EBaySite site)
        {
            _client = client;
            _results = results;
            _filters = filters;
            _telegram = telegram;
            _chatId = chatId;
            _site = site;
        }

        /// <summary>Told each filter action's result.</summary>
        public event Action<string> FilterResult;

        /// <summary>Searches and returns how many listings came and how many of them were new.</summary>
        public async Task<(int Found, int New)> RunAsync(string keywords)
        {
            var client = _client();
            var response = await Task.Run(() => client.findItemsByKeywords(new FindItemsByKeywordsRequest { keywords = keywords }));
            if (response.ack == AckValue.Failure)
                throw new InvalidOperationException(response.errorMessage?.FirstOrDefault()?.message ?? "The Finding service failed");

            var items = response.searchResult?.item ?? new SearchItem[0];
            var fresh = 0;
            foreach (var item in items)
            {
                if (CacheManager.TryGetValue(item.itemId, out _)) continue;

                var listing = new DataList
                {
                    ItemID = item.itemId,
                    Title = item.title,
                    Price = item.sellingStatus?.currentPrice?.Value ?? 0,
                    Currency = item.sellingStatus?.currentPrice?.currencyId,
                    Seller = item.sellerInfo?.sellerUserName,
                    ViewUrl = item.viewItemURL,
                };
                CacheManager.AddItem(listing);
                fresh++;

                var row = ResultsGrid.Add(_results, listing);
                foreach (var (filter, action) in _filters)
                {
                    var result = await action.ExecuteAsync(new FilterActionContext(row, filter));
                    var message = "Filter " + filter.Alias + ", " + listing.ItemID + ": " + result.Message;
                    if (result.Success) Form1.Log.Info(message);
                    else Form1.Log.Warn(result.Exception, message);
                    FilterResult?.Invoke(message);
                }

                _telegram?.Enqueue(new TelegramQueueEntry(_chatId,
                    listing.Title + "\n" + listing.Price.ToString("0.00") + " " + listing.Currency + ", seller " + listing.Seller,
                    new AlertLinks("https://www." + _site.Domain + "/itm/" + listing.ItemID,
                        "https://pay." + _site.Domain + "/rxo?action=create&item=" + listing.ItemID + "&quantity=1",
                        "https://contact." + _site.Domain + "/ws/eBayISAPI.dll?ShowSellerFAQ&iid=" + listing.ItemID + "&requested=" + listing.Seller)));
            }

            return (items.Length, fresh);
        }
    }
}
