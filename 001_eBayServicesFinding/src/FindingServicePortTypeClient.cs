namespace eBay.Services.Finding {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class FindingServicePortTypeClient : System.ServiceModel.ClientBase<FindingServicePortType>, FindingServicePortType {
        
        public FindingServicePortTypeClient() {
        }
        
        public FindingServicePortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public FindingServicePortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public FindingServicePortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public FindingServicePortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        eBay.Services.Finding.getSearchKeywordsRecommendationResponse1 eBay.Services.Finding.FindingServicePortType.getSearchKeywordsRecommendation(eBay.Services.Finding.getSearchKeywordsRecommendationRequest1 request) {
            return base.Channel.getSearchKeywordsRecommendation(request);
        }
        
        public eBay.Services.Finding.GetSearchKeywordsRecommendationResponse getSearchKeywordsRecommendation(eBay.Services.Finding.GetSearchKeywordsRecommendationRequest getSearchKeywordsRecommendationRequest) {
            eBay.Services.Finding.getSearchKeywordsRecommendationRequest1 inValue = new eBay.Services.Finding.getSearchKeywordsRecommendationRequest1();
            inValue.getSearchKeywordsRecommendationRequest = getSearchKeywordsRecommendationRequest;
            eBay.Services.Finding.getSearchKeywordsRecommendationResponse1 retVal = ((eBay.Services.Finding.FindingServicePortType)(this)).getSearchKeywordsRecommendation(inValue);
            return retVal.getSearchKeywordsRecommendationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        eBay.Services.Finding.findItemsByKeywordsResponse1 eBay.Services.Finding.FindingServicePortType.findItemsByKeywords(eBay.Services.Finding.findItemsByKeywordsRequest1 request) {
            return base.Channel.findItemsByKeywords(request);
        }
        
        public eBay.Services.Finding.FindItemsByKeywordsResponse findItemsByKeywords(eBay.Services.Finding.FindItemsByKeywordsRequest findItemsByKeywordsRequest) {
            eBay.Services.Finding.findItemsByKeywordsRequest1 inValue = new eBay.Services.Finding.findItemsByKeywordsRequest1();
            inValue.findItemsByKeywordsRequest = findItemsByKeywordsRequest;
            eBay.Services.Finding.findItemsByKeywordsResponse1 retVal = ((eBay.Services.Finding.FindingServicePortType)(this)).findItemsByKeywords(inValue);
            return retVal.findItemsByKeywordsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        eBay.Services.Finding.findItemsByCategoryResponse1 eBay.Services.Finding.FindingServicePortType.findItemsByCategory(eBay.Services.Finding.findItemsByCategoryRequest1 request) {
            return base.Channel.findItemsByCategory(request);
        }
        
        public eBay.Services.Finding.FindItemsByCategoryResponse findItemsByCategory(eBay.Services.Finding.FindItemsByCategoryRequest findItemsByCategoryRequest) {
            eBay.Services.Finding.findItemsByCategoryRequest1 inValue = new eBay.Services.Finding.findItemsByCategoryRequest1();
            inValue.findItemsByCategoryRequest = findItemsByCategoryRequest;
            eBay.Services.Finding.findItemsByCategoryResponse1 retVal = ((eBay.Services.Finding.FindingServicePortType)(this)).findItemsByCategory(inValue);
            return retVal.findItemsByCategoryResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        eBay.Services.Finding.findItemsAdvancedResponse1 eBay.Services.Finding.FindingServicePortType.findItemsAdvanced(eBay.Services.Finding.findItemsAdvancedRequest1 request) {
            return base.Channel.findItemsAdvanced(request);
        }
        
        public eBay.Services.Finding.FindItemsAdvancedResponse findItemsAdvanced(eBay.Services.Finding.FindItemsAdvancedRequest findItemsAdvancedRequest) {
            eBay.Services.Finding.findItemsAdvancedRequest1 inValue = new eBay.Services.Finding.findItemsAdvancedRequest1();
            inValue.findItemsAdvancedRequest = findItemsAdvancedRequest;
            eBay.Services.Finding.findItemsAdvancedResponse1 retVal = ((eBay.Services.Finding.FindingServicePortType)(this)).findItemsAdvanced(inValue);
            return retVal.findItemsAdvancedResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        eBay.Services.Finding.findItemsByProductResponse1 eBay.Services.Finding.FindingServicePortType.findItemsByProduct(eBay.Services.Finding.findItemsByProductRequest1 request) {
            return base.Channel.findItemsByProduct(request);
        }
        
        public eBay.Services.Finding.FindItemsByProductResponse findItemsByProduct(eBay.Services.Finding.FindItemsByProductRequest findItemsByProductRequest) {
            eBay.Services.Finding.findItemsByProductRequest1 inValue = new eBay.Services.Finding.findItemsByProductRequest1();
            inValue.findItemsByProductRequest = findItemsByProductRequest;
            eBay.Services.Finding.findItemsByProductResponse1 retVal = ((eBay.Services.Finding.FindingServicePortType)(this)).findItemsByProduct(inValue);
            return retVal.findItemsByProductResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        eBay.Services.Finding.findItemsIneBayStoresResponse1 eBay.Services.Finding.FindingServicePortType.findItemsIneBayStores(eBay.Services.Finding.findItemsIneBayStoresRequest1 request) {
            return base.Channel.findItemsIneBayStores(request);
        }
        
        public eBay.Services.Finding.FindItemsIneBayStoresResponse findItemsIneBayStores(eBay.Services.Finding.FindItemsIneBayStoresRequest findItemsIneBayStoresRequest) {
            eBay.Services.Finding.findItemsIneBayStoresRequest1 inValue = new eBay.Services.Finding.findItemsIneBayStoresRequest1();
            inValue.findItemsIneBayStoresRequest = findItemsIneBayStoresRequest;
            eBay.Services.Finding.findItemsIneBayStoresResponse1 retVal = ((eBay.Services.Finding.FindingServicePortType)(this)).findItemsIneBayStores(inValue);
            return retVal.findItemsIneBayStoresResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        eBay.Services.Finding.findItemsByImageResponse1 eBay.Services.Finding.FindingServicePortType.findItemsByImage(eBay.Services.Finding.findItemsByImageRequest1 request) {
            return base.Channel.findItemsByImage(request);
        }
        
        public eBay.Services.Finding.FindItemsByImageResponse findItemsByImage(eBay.Services.Finding.FindItemsByImageRequest findItemsByImageRequest) {
            eBay.Services.Finding.findItemsByImageRequest1 inValue = new eBay.Services.Finding.findItemsByImageRequest1();
            inValue.findItemsByImageRequest = findItemsByImageRequest;
            eBay.Services.Finding.findItemsByImageResponse1 retVal = ((eBay.Services.Finding.FindingServicePortType)(this)).findItemsByImage(inValue);
            return retVal.findItemsByImageResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        eBay.Services.Finding.getHistogramsResponse1 eBay.Services.Finding.FindingServicePortType.getHistograms(eBay.Services.Finding.getHistogramsRequest1 request) {
            return base.Channel.getHistograms(request);
        }
        
        public eBay.Services.Finding.GetHistogramsResponse getHistograms(eBay.Services.Finding.GetHistogramsRequest getHistogramsRequest) {
            eBay.Services.Finding.getHistogramsRequest1 inValue = new eBay.Services.Finding.getHistogramsRequest1();
            inValue.getHistogramsRequest = getHistogramsRequest;
            eBay.Services.Finding.getHistogramsResponse1 retVal = ((eBay.Services.Finding.FindingServicePortType)(this)).getHistograms(inValue);
            return retVal.getHistogramsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        eBay.Services.Finding.getVersionResponse1 eBay.Services.Finding.FindingServicePortType.getVersion(eBay.Services.Finding.getVersionRequest1 request) {
            return base.Channel.getVersion(request);
        }
        
        public eBay.Services.Finding.GetVersionResponse getVersion(eBay.Services.Finding.GetVersionRequest getVersionRequest) {
            eBay.Services.Finding.getVersionRequest1 inValue = new eBay.Services.Finding.getVersionRequest1();
            inValue.getVersionRequest = getVersionRequest;
            eBay.Services.Finding.getVersionResponse1 retVal = ((eBay.Services.Finding.FindingServicePortType)(this)).getVersion(inValue);
            return retVal.getVersionResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        eBay.Services.Finding.findItemsForFavoriteSearchResponse1 eBay.Services.Finding.FindingServicePortType.findItemsForFavoriteSearch(eBay.Services.Finding.findItemsForFavoriteSearchRequest1 request) {
            return base.Channel.findItemsForFavoriteSearch(request);
        }
        
        public eBay.Services.Finding.FindItemsForFavoriteSearchResponse findItemsForFavoriteSearch(eBay.Services.Finding.FindItemsForFavoriteSearchRequest findItemsForFavoriteSearchRequest) {
            eBay.Services.Finding.findItemsForFavoriteSearchRequest1 inValue = new eBay.Services.Finding.findItemsForFavoriteSearchRequest1();
            inValue.findItemsForFavoriteSearchRequest = findItemsForFavoriteSearchRequest;
            eBay.Services.Finding.findItemsForFavoriteSearchResponse1 retVal = ((eBay.Services.Finding.FindingServicePortType)(this)).findItemsForFavoriteSearch(inValue);
            return retVal.findItemsForFavoriteSearchResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        eBay.Services.Finding.findCompletedItemsResponse1 eBay.Services.Finding.FindingServicePortType.findCompletedItems(eBay.Services.Finding.findCompletedItemsRequest1 request) {
            return base.Channel.findCompletedItems(request);
        }
        
        public eBay.Services.Finding.FindCompletedItemsResponse findCompletedItems(eBay.Services.Finding.FindCompletedItemsRequest findCompletedItemsRequest) {
            eBay.Services.Finding.findCompletedItemsRequest1 inValue = new eBay.Services.Finding.findCompletedItemsRequest1();
            inValue.findCompletedItemsRequest = findCompletedItemsRequest;
            eBay.Services.Finding.findCompletedItemsResponse1 retVal = ((eBay.Services.Finding.FindingServicePortType)(this)).findCompletedItems(inValue);
            return retVal.findCompletedItemsResponse;
        }
    }
}
