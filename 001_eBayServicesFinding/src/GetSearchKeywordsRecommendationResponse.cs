namespace eBay.Services.Finding
{
    using eBay.Services;
    using System.Xml;
    
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ebay.com/marketplace/search/v1/services")]
    public class GetSearchKeywordsRecommendationResponse : BaseServiceResponse {
        
        private string keywordsField;
        
        private ExtensionType[] extensionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string keywords {
            get {
                return this.keywordsField;
            }
            set {
                this.keywordsField = value;
                this.RaisePropertyChanged("keywords");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("extension", Order=1)]
        public ExtensionType[] extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
                this.RaisePropertyChanged("extension");
            }
        }
    }
}
