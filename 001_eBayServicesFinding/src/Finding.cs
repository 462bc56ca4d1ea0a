/*
 * Declares the value sets and the client-side service contract for a search web service, all bound
 * to one XML namespace. Each enum carries an XmlType attribute with no per-member XmlEnum names,
 * so XmlSerializer writes and reads each value as the exact, case-sensitive text of its member
 * name. FindingServicePortType declares eleven SOAP operations, and each one takes a request
 * message wrapper and returns a response wrapper. Because every operation is marked
 * XmlSerializerFormat, the enum mappings above are what reach the wire when a proxy built on this
 * contract sends a request or parses a reply.
 */
namespace eBay.Services.Finding
{
    /// <summary>
    /// The XmlType namespace must match the one the service contract declares below, or enum values
    /// in its messages would be typed under a different namespace.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ebay.com/marketplace/search/v1/services")]
    public enum SortOrderType {

        /// <summary>
        /// As the first member, BestMatch has the numeric value 0, so an unassigned field of this
        /// type holds BestMatch and serializes as the text "BestMatch".
        /// </summary>
        BestMatch,

        /// <summary>
        /// Example: CurrentPriceHighest is 1 in memory but appears on the wire as
        /// "CurrentPriceHighest". Inserting a member above it would shift the number but not the
        /// XML text.
        /// </summary>
        CurrentPriceHighest,

        DistanceNearest,

        EndTimeSoonest,

        /// <summary>
        /// PricePlusShippingLowest and PricePlusShippingHighest differ only in the suffix, so a
        /// typo in incoming text makes deserialization fail rather than fall back to the other.
        /// </summary>
        PricePlusShippingLowest,

        PricePlusShippingHighest,

        StartTimeNewest,

        BidCountMost,

        BidCountFewest,

        /// <summary>
        /// CountryAscending and CountryDescending are the last two members. Appending new members
        /// after them keeps the existing numeric values unchanged for code that stores or compares
        /// them as integers.
        /// </summary>
        CountryAscending,

        CountryDescending,
    }

    /// <summary>
    /// Uses the same name-as-text mapping as SortOrderType. Its 44 members run from 0 to 43 in
    /// declaration order, not alphabetical order.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ebay.com/marketplace/search/v1/services")]
    public enum ItemFilterType {

        /// <summary>
        /// Condition is 0, the default value of an unassigned ItemFilterType field.
        /// </summary>
        Condition,

        Currency,

        /// <summary>
        /// Numbering follows declaration order, so EndTimeFrom is 2, ModTimeFrom 3 and EndTimeTo 4,
        /// even though ModTimeFrom sits between the paired EndTime members.
        /// </summary>
        EndTimeFrom,

        ModTimeFrom,

        EndTimeTo,

        ExcludeAutoPay,

        BestOfferOnly,

        FeaturedOnly,

        /// <summary>
        /// FeedbackScoreMax (8) precedes FeedbackScoreMin (9). Elsewhere, MaxBids/MinBids,
        /// MaxPrice/MinPrice and MaxQuantity/MinQuantity also list Max before Min.
        /// </summary>
        FeedbackScoreMax,

        FeedbackScoreMin,

        FreeShippingOnly,

        GetItFastOnly,

        HideDuplicateItems,

        AvailableTo,

        LocatedIn,

        LocalPickupOnly,

        LocalSearchOnly,

        ListingType,

        LotsOnly,

        MaxBids,

        MinBids,

        MaxPrice,

        MinPrice,

        PaymentMethod,

        MaxQuantity,

        MinQuantity,

        Seller,

        ExcludeSeller,

        ExcludeCategory,

        /// <summary>
        /// WorldOfGoodOnly is kept as a member name, so its text stays valid on the wire for as
        /// long as the member exists.
        /// </summary>
        WorldOfGoodOnly,

        MaxDistance,

        SellerBusinessType,

        TopRatedSellerOnly,

        SoldItemsOnly,

        CharityOnly,

        ListedIn,

        ExpeditedShippingType,

        MaxHandlingTime,

        ReturnsAcceptedOnly,

        ValueBoxInventory,

        OutletSellerOnly,

        AuthorizedSellerOnly,

        /// <summary>
        /// StartTimeFrom (42) and StartTimeTo (43) close the list; StartTimeTo carries the highest
        /// numeric value.
        /// </summary>
        StartTimeFrom,

        StartTimeTo,
    }

    /// <summary>
    /// Same mapping rules apply. Its nine members take the values 0 to 8.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ebay.com/marketplace/search/v1/services")]
    public enum OutputSelectorType {

        SellerInfo,

        StoreInfo,

        CategoryHistogram,

        AspectHistogram,

        ConditionHistogram,

        GalleryInfo,

        /// <summary>
        /// The uppercase "URL" in PictureURLSuperSize and PictureURLLarge is part of the serialized
        /// text, and XmlSerializer matches enum text case-sensitively, so "PictureUrlLarge" would
        /// not parse.
        /// </summary>
        PictureURLSuperSize,

        PictureURLLarge,

        UnitPriceInfo,
    }

    /// <summary>
    /// Three members, Small (0), Medium (1) and Large (2), each written as its name.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ebay.com/marketplace/search/v1/services")]
    public enum GallerySizeEnum {

        /// <summary>
        /// Small is 0, so a GallerySizeEnum field left unset holds Small.
        /// </summary>
        Small,

        Medium,

        Large,
    }

    /// <summary>
    /// Two members; PreCheckout (0) is the default and DuringCheckout is 1.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ebay.com/marketplace/search/v1/services")]
    public enum MapExposureEnum {

        PreCheckout,

        DuringCheckout,
    }

    /// <summary>
    /// Two members whose names are all-caps abbreviations. They serialize exactly as "STP" and
    /// "MAP", so lowercase text is rejected when read.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ebay.com/marketplace/search/v1/services")]
    public enum PriceTreatmentEnum {

        /// <summary>
        /// STP is 0, the default value of a PriceTreatmentEnum field.
        /// </summary>
        STP,

        MAP,
    }

    /// <summary>
    /// ConfigurationName is the key a client channel or proxy uses to find this contract's endpoint
    /// in application configuration. Each operation's Action string becomes its SOAP action header;
    /// two are split as a string plus "", which yields the same text. ReplyAction "*" accepts a
    /// reply carrying any action. XmlSerializerFormat makes the XmlType and enum mappings govern
    /// the message bodies, and ServiceKnownType registers BaseServiceRequest and
    /// BaseServiceResponse so derived request and response types can be handled through those base
    /// types.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.ServiceContractAttribute(Namespace="http://www.ebay.com/marketplace/search/v1/services", ConfigurationName="Finding.FindingServicePortType")]
    public interface FindingServicePortType {

        // CODEGEN: Generating message contract since the wrapper namespace (http://www.ebay.com/marketplace/search/v1/services) of message getSearchKeywordsRecommendationRequest does not match the default value ()
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.ebay.com/marketplace/search/v1/services/getSearchKeywordsRecommendation" +
            "", ReplyAction="*")]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eBay.Services.Finding.BaseServiceRequest))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eBay.Services.Finding.BaseServiceResponse))]
        getSearchKeywordsRecommendationResponse1 getSearchKeywordsRecommendation(getSearchKeywordsRecommendationRequest1 request);

        // CODEGEN: Generating message contract since the wrapper namespace (http://www.ebay.com/marketplace/search/v1/services) of message findItemsByKeywordsRequest does not match the default value ()
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.ebay.com/marketplace/search/v1/services/findItemsByKeywords", ReplyAction="*")]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eBay.Services.Finding.BaseServiceRequest))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eBay.Services.Finding.BaseServiceResponse))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        findItemsByKeywordsResponse1 findItemsByKeywords(findItemsByKeywordsRequest1 request);

        // CODEGEN: Generating message contract since the wrapper namespace (http://www.ebay.com/marketplace/search/v1/services) of message findItemsByCategoryRequest does not match the default value ()
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.ebay.com/marketplace/search/v1/services/findItemsByCategory", ReplyAction="*")]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eBay.Services.Finding.BaseServiceRequest))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eBay.Services.Finding.BaseServiceResponse))]
        findItemsByCategoryResponse1 findItemsByCategory(findItemsByCategoryRequest1 request);

        // CODEGEN: Generating message contract since the wrapper namespace (http://www.ebay.com/marketplace/search/v1/services) of message findItemsAdvancedRequest does not match the default value ()
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.ebay.com/marketplace/search/v1/services/findItemsAdvanced", ReplyAction="*")]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eBay.Services.Finding.BaseServiceRequest))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eBay.Services.Finding.BaseServiceResponse))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        findItemsAdvancedResponse1 findItemsAdvanced(findItemsAdvancedRequest1 request);

        // CODEGEN: Generating message contract since the wrapper namespace (http://www.ebay.com/marketplace/search/v1/services) of message findItemsByProductRequest does not match the default value ()
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.ebay.com/marketplace/search/v1/services/findItemsByProduct", ReplyAction="*")]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eBay.Services.Finding.BaseServiceRequest))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eBay.Services.Finding.BaseServiceResponse))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        findItemsByProductResponse1 findItemsByProduct(findItemsByProductRequest1 request);

        // CODEGEN: Generating message contract since the wrapper namespace (http://www.ebay.com/marketplace/search/v1/services) of message findItemsIneBayStoresRequest does not match the default value ()
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.ebay.com/marketplace/search/v1/services/findItemsIneBayStores", ReplyAction="*")]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eBay.Services.Finding.BaseServiceRequest))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eBay.Services.Finding.BaseServiceResponse))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        findItemsIneBayStoresResponse1 findItemsIneBayStores(findItemsIneBayStoresRequest1 request);

        // CODEGEN: Generating message contract since the wrapper namespace (http://www.ebay.com/marketplace/search/v1/services) of message findItemsByImageRequest does not match the default value ()
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.ebay.com/marketplace/search/v1/services/findItemsByImage", ReplyAction="*")]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eBay.Services.Finding.BaseServiceRequest))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eBay.Services.Finding.BaseServiceResponse))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        findItemsByImageResponse1 findItemsByImage(findItemsByImageRequest1 request);

        // CODEGEN: Generating message contract since the wrapper namespace (http://www.ebay.com/marketplace/search/v1/services) of message getHistogramsRequest does not match the default value ()
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.ebay.com/marketplace/search/v1/services/getHistograms", ReplyAction="*")]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eBay.Services.Finding.BaseServiceRequest))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eBay.Services.Finding.BaseServiceResponse))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        getHistogramsResponse1 getHistograms(getHistogramsRequest1 request);

        // CODEGEN: Generating message contract since the wrapper namespace (http://www.ebay.com/marketplace/search/v1/services) of message getVersionRequest does not match the default value ()
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.ebay.com/marketplace/search/v1/services/getVersion", ReplyAction="*")]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eBay.Services.Finding.BaseServiceRequest))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eBay.Services.Finding.BaseServiceResponse))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        getVersionResponse1 getVersion(getVersionRequest1 request);

        // CODEGEN: Generating message contract since the wrapper namespace (http://www.ebay.com/marketplace/search/v1/services) of message findItemsForFavoriteSearchRequest does not match the default value ()
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.ebay.com/marketplace/search/v1/services/findItemsForFavoriteSearch" +
            "", ReplyAction="*")]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eBay.Services.Finding.BaseServiceRequest))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eBay.Services.Finding.BaseServiceResponse))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        findItemsForFavoriteSearchResponse1 findItemsForFavoriteSearch(findItemsForFavoriteSearchRequest1 request);

        // CODEGEN: Generating message contract since the wrapper namespace (http://www.ebay.com/marketplace/search/v1/services) of message findCompletedItemsRequest does not match the default value ()
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.ebay.com/marketplace/search/v1/services/findCompletedItems", ReplyAction="*")]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eBay.Services.Finding.BaseServiceRequest))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eBay.Services.Finding.BaseServiceResponse))]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        findCompletedItemsResponse1 findCompletedItems(findCompletedItemsRequest1 request);
    }
}
