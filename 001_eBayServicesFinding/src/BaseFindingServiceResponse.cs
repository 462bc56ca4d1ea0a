namespace eBay.Services.Finding {
 using System.Xml.Serialization;

 [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
 [System.SerializableAttribute()]
 [System.Diagnostics.DebuggerStepThroughAttribute()]
 [System.ComponentModel.DesignerCategoryAttribute("code")]
 [System.Xml.Serialization.XmlIncludeAttribute(typeof(FindCompletedItemsResponse))]
 [System.Xml.Serialization.XmlIncludeAttribute(typeof(FindItemsByProductResponse))]
 [System.Xml.Serialization.XmlIncludeAttribute(typeof(FindItemsByCategoryResponse))]
 [System.Xml.Serialization.XmlIncludeAttribute(typeof(FindItemsIneBayStoresResponse))]
 [System.Xml.Serialization.XmlIncludeAttribute(typeof(FindItemsByImageResponse))]
 [System.Xml.Serialization.XmlIncludeAttribute(typeof(FindItemsForFavoriteSearchResponse))]
 [System.Xml.Serialization.XmlIncludeAttribute(typeof(FindItemsByKeywordsResponse))]
 [System.Xml.Serialization.XmlIncludeAttribute(typeof(FindItemsAdvancedResponse))]
 [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ebay.com/marketplace/search/v1/services")]
 public abstract class BaseFindingServiceResponse : BaseServiceResponse {
    
  private SearchResult searchResultField;
    
  private PaginationOutput paginationOutputField;
    
  private string itemSearchURLField;
    
  private ExtensionType[] extensionField;

  [System.Xml.Serialization.XmlElementAttribute(Order=0)]
  public SearchResult searchResult {
   get {
    return this.searchResultField;
   }
   set {
    this.searchResultField = value;
    this.RaisePropertyChanged("searchResult");
   }
  }

  [System.Xml.Serialization.XmlElementAttribute(Order=1)]
  public PaginationOutput paginationOutput {
   get {
    return this.paginationOutputField;
   }
   set {
    this.paginationOutputField = value;
    this.RaisePropertyChanged("paginationOutput");
   }
  }

  [System.Xml.Serialization.XmlElementAttribute(Order=2, DataType="anyURI")]
  public string itemSearchURL {
   get {
    return this.itemSearchURLField;
   }
   set {
    this.itemSearchURLField = value;
    this.RaisePropertyChanged("itemSearchURL");
   }
  }

  [System.Xml.Serialization.XmlElementAttribute("extension", Order=3)]
  public ExtensionType[] extension {
   get {
    return this.extensionField;
   }
   set {
    this.extensionField = value;
    this.RaisePropertyChanged("extension");
   }
  }

  protected BaseFindingServiceResponse() {
  }
 }
}
