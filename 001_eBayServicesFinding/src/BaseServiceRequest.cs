namespace eBay.Services.Finding {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Diagnostics;
    
    /// <summary>
    /// The base of every request of the service.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BestMatchFindingServiceRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FindItemsForFavoriteSearchRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetHistogramsRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetVersionRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetSearchKeywordsRecommendationRequest))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ebay.com/marketplace/search/v1/services")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public abstract class BaseServiceRequest  : INotifyPropertyChanged {
        
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs (propertyName));
            }
        }
    }
}
