// Replacement of eBay's Finding service: answers every operation of FindingServicePortType from
// the listings and saved searches of a catalogue file. Operations are told apart by the body's
// element, and a SOAPAction that names another operation is refused; requests and answers are
// the client's own types, written by XmlSerializer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using eBay.Services.Finding;

namespace StandIns
{
    public sealed class FindingService
    {
        public const string Namespace = "http://www.ebay.com/marketplace/search/v1/services";
        public const string Version = "1.13.0";

        private readonly Catalogue catalogue;

        public FindingService(string cataloguePath)
        {
            using (var stream = File.OpenRead(cataloguePath))
                catalogue = (Catalogue)new XmlSerializer(typeof(Catalogue)).Deserialize(stream);
        }

        public Reply Handle(string soap, string action)
        {
            var doc = new XmlDocument();
            doc.LoadXml(soap);
            var body = doc.DocumentElement.ChildNodes.OfType<XmlElement>().First(e => e.LocalName == "Body");
            var element = body.ChildNodes.OfType<XmlElement>().First();

            var operation = element.LocalName;
            var name = operation.Substring(0, operation.Length - "Request".Length);
            Console.WriteLine("finding: " + operation);
            if (action != null && action.Trim('"') != Namespace + "/" + name)
                return new Reply(500, "text/xml; charset=utf-8", "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><s:Fault>" +
                    "<faultcode>s:Client</faultcode><faultstring>SOAPAction " + action + " does not name " + operation + "</faultstring></s:Fault></s:Body></s:Envelope>");

            // Under Mono the wrapper element comes without its namespace; its children carry it.
            var requestType = typeof(BaseServiceRequest).Assembly.GetType("eBay.Services.Finding." + char.ToUpper(operation[0]) + operation.Substring(1));
            var request = new XmlSerializer(requestType, new XmlRootAttribute(operation) { Namespace = element.NamespaceURI }).Deserialize(new XmlNodeReader(element));

            var response = Answer(request);
            response.version = Version;
            response.timestamp = DateTime.UtcNow;

            var writer = new StringWriter();
            using (var xml = XmlWriter.Create(writer, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                xml.WriteStartElement("s", "Envelope", "http://schemas.xmlsoap.org/soap/envelope/");
                xml.WriteStartElement("s", "Body", "http://schemas.xmlsoap.org/soap/envelope/");
                new XmlSerializer(response.GetType(), new XmlRootAttribute(name + "Response") { Namespace = element.NamespaceURI }).Serialize(xml, response);
                xml.WriteEndElement();
                xml.WriteEndElement();
            }

            return new Reply(200, "text/xml; charset=utf-8", writer.ToString());
        }

        private BaseServiceResponse Answer(object request)
        {
            switch (request)
            {
                case FindItemsByKeywordsRequest r:
                    return Find(new FindItemsByKeywordsResponse(), Active().Where(i => Matches(i, r.keywords)), r, r.itemFilter);
                case FindItemsByCategoryRequest r:
                    return Find(new FindItemsByCategoryResponse(), Active().Where(i => InCategory(i, r.categoryId)), r, r.itemFilter);
                case FindItemsAdvancedRequest r:
                    return Find(new FindItemsAdvancedResponse(), Active().Where(i => Matches(i, r.keywords) && InCategory(i, r.categoryId)), r, r.itemFilter);
                case FindItemsByProductRequest r:
                    return Find(new FindItemsByProductResponse(), Active().Where(i => IsProduct(i, r.productId)), r, r.itemFilter);
                case FindItemsIneBayStoresRequest r:
                    return Find(new FindItemsIneBayStoresResponse(), Active().Where(i => string.Equals(i.storeInfo?.storeName, r.storeName, StringComparison.OrdinalIgnoreCase)
                        && Matches(i, r.keywords) && InCategory(i, r.categoryId)), r, r.itemFilter);
                case FindItemsByImageRequest r:
                    var source = catalogue.Items.FirstOrDefault(i => i.itemId == r.itemId);
                    if (source == null) return Failure(new FindItemsByImageResponse(), 11, "Item " + r.itemId + " was not found");
                    return Find(new FindItemsByImageResponse(), Active().Where(i => i != source && i.primaryCategory?.categoryId == source.primaryCategory?.categoryId), r, r.itemFilter);
                case FindCompletedItemsRequest r:
                    return Find(new FindCompletedItemsResponse(), Ended().Where(i => Matches(i, r.keywords) && InCategory(i, r.categoryId) && (r.productId == null || IsProduct(i, r.productId))), r, r.itemFilter);
                case FindItemsForFavoriteSearchRequest r:
                    var saved = catalogue.SavedSearches.FirstOrDefault(s => r.searchIdSpecified ? s.Id == r.searchId : s.Name == r.searchName);
                    if (saved == null) return Failure(new FindItemsForFavoriteSearchResponse(), 12, "The saved search was not found");
                    return Page(new FindItemsForFavoriteSearchResponse(), Active().Where(i => Matches(i, saved.Keywords) && InCategory(i, saved.CategoryIds())).ToList(), r.paginationInput);
                case GetHistogramsRequest r:
                    return Histograms(Active().Where(i => InCategory(i, new[] { r.categoryId })).ToList());
                case GetSearchKeywordsRecommendationRequest r:
                    return new GetSearchKeywordsRecommendationResponse { ack = AckValue.Success, keywords = Recommend(r.keywords) };
                default:
                    return new GetVersionResponse { ack = AckValue.Success };
            }
        }

        private IEnumerable<SearchItem> Active() => catalogue.Items.Where(i => i.listingInfo.endTime > DateTime.UtcNow);

        private IEnumerable<SearchItem> Ended() => catalogue.Items.Where(i => i.listingInfo.endTime <= DateTime.UtcNow);

        /// <summary>Every word of the keywords stands in the title; no keywords match every listing.</summary>
        private static bool Matches(SearchItem item, string keywords)
            => Words(keywords).All(word => Words(item.title).Contains(word));

        private static bool InCategory(SearchItem item, string[] categoryIds)
            => categoryIds == null || categoryIds.Length == 0 || categoryIds.Contains(item.primaryCategory?.categoryId);

        private static bool IsProduct(SearchItem item, ProductId productId)
            => item.productId != null && item.productId.type == productId?.type && item.productId.Value == productId?.Value;

        private static string[] Words(string text)
            => (text ?? "").ToLowerInvariant().Split(new[] { ' ', ',', '-', '/', '(', ')' }, StringSplitOptions.RemoveEmptyEntries);

        private static double Price(SearchItem item) => item.sellingStatus?.currentPrice?.Value ?? 0;

        private static double PricePlusShipping(SearchItem item) => Price(item) + (item.shippingInfo?.shippingServiceCost?.Value ?? 0);

        private static BaseFindingServiceResponse Find(BaseFindingServiceResponse response, IEnumerable<SearchItem> items, BestMatchFindingServiceRequest request, ItemFilter[] filters)
        {
            foreach (var filter in filters ?? new ItemFilter[0])
            {
                var values = filter.value ?? new string[0];
                switch (filter.name)
                {
                    case ItemFilterType.MinPrice:
                        items = items.Where(i => Price(i) >= double.Parse(values[0], System.Globalization.CultureInfo.InvariantCulture));
                        break;
                    case ItemFilterType.MaxPrice:
                        items = items.Where(i => Price(i) <= double.Parse(values[0], System.Globalization.CultureInfo.InvariantCulture));
                        break;
                    case ItemFilterType.Seller:
                        items = items.Where(i => values.Contains(i.sellerInfo?.sellerUserName));
                        break;
                    case ItemFilterType.ExcludeSeller:
                        items = items.Where(i => !values.Contains(i.sellerInfo?.sellerUserName));
                        break;
                    case ItemFilterType.Condition:
                        items = items.Where(i => values.Contains(i.condition?.conditionId.ToString()) || values.Contains(i.condition?.conditionDisplayName));
                        break;
                }
            }

            if (request is BaseFindingServiceRequest sorted && sorted.sortOrderSpecified)
            {
                switch (sorted.sortOrder)
                {
                    case SortOrderType.CurrentPriceHighest: items = items.OrderByDescending(Price); break;
                    case SortOrderType.PricePlusShippingLowest: items = items.OrderBy(PricePlusShipping); break;
                    case SortOrderType.PricePlusShippingHighest: items = items.OrderByDescending(PricePlusShipping); break;
                    case SortOrderType.EndTimeSoonest: items = items.OrderBy(i => i.listingInfo.endTime); break;
                    case SortOrderType.StartTimeNewest: items = items.OrderByDescending(i => i.listingInfo.startTime); break;
                }
            }

            return Page(response, items.ToList(), request.paginationInput);
        }

        private static BaseFindingServiceResponse Page(BaseFindingServiceResponse response, List<SearchItem> items, PaginationInput pagination)
        {
            var perPage = pagination?.entriesPerPage > 0 ? pagination.entriesPerPage : 100;
            var page = pagination?.pageNumber > 0 ? pagination.pageNumber : 1;
            var pageItems = items.Skip((page - 1) * perPage).Take(perPage).ToArray();

            response.ack = AckValue.Success;
            response.searchResult = new SearchResult { count = pageItems.Length, item = pageItems };
            response.paginationOutput = new PaginationOutput
            {
                pageNumber = page,
                entriesPerPage = perPage,
                totalEntries = items.Count,
                totalPages = (items.Count + perPage - 1) / perPage,
            };
            return response;
        }

        private static GetHistogramsResponse Histograms(List<SearchItem> items) => new GetHistogramsResponse
        {
            ack = AckValue.Success,
            categoryHistogramContainer = new CategoryHistogramContainer
            {
                categoryHistogram = items.GroupBy(i => i.primaryCategory.categoryId)
                    .Select(g => new CategoryHistogram { categoryId = g.Key, categoryName = g.First().primaryCategory.categoryName, count = g.Count() }).ToArray(),
            },
            conditionHistogramContainer = new ConditionHistogramContainer
            {
                conditionHistogram = items.Where(i => i.condition != null).GroupBy(i => i.condition.conditionId)
                    .Select(g => new ConditionHistogram { condition = g.First().condition, count = g.Count() }).ToArray(),
            },
        };

        private static T Failure<T>(T response, long errorId, string message) where T : BaseServiceResponse
        {
            response.ack = AckValue.Failure;
            response.errorMessage = new[] { new ErrorData { errorId = errorId, domain = "Marketplace", message = message } };
            return response;
        }

        /// <summary>Each word the catalogue's titles do not hold becomes the nearest word they do.</summary>
        private string Recommend(string keywords)
        {
            var vocabulary = catalogue.Items.SelectMany(i => Words(i.title)).Distinct().ToList();
            return string.Join(" ", Words(keywords).Select(word => vocabulary.Contains(word)
                ? word
                : vocabulary.OrderBy(known => Distance(word, known)).First()));
        }

        private static int Distance(string a, string b)
        {
            var d = new int[a.Length + 1, b.Length + 1];
            for (var i = 0; i <= a.Length; i++) d[i, 0] = i;
            for (var j = 0; j <= b.Length; j++) d[0, j] = j;
            for (var i = 1; i <= a.Length; i++)
                for (var j = 1; j <= b.Length; j++)
                    d[i, j] = Math.Min(Math.Min(d[i - 1, j] + 1, d[i, j - 1] + 1), d[i - 1, j - 1] + (a[i - 1] == b[j - 1] ? 0 : 1));
            return d[a.Length, b.Length];
        }
    }

    [XmlRoot("catalogue", Namespace = FindingService.Namespace)]
    public sealed class Catalogue
    {
        [XmlElement("item")]
        public SearchItem[] Items { get; set; }

        [XmlElement("savedSearch")]
        public SavedSearch[] SavedSearches { get; set; }
    }

    public sealed class SavedSearch
    {
        [XmlAttribute("id")] public long Id { get; set; }
        [XmlAttribute("name")] public string Name { get; set; }
        [XmlAttribute("keywords")] public string Keywords { get; set; }
        [XmlAttribute("categoryId")] public string CategoryId { get; set; }

        public string[] CategoryIds() => string.IsNullOrEmpty(CategoryId) ? null : new[] { CategoryId };
    }
}
