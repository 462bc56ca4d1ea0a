namespace eBay.Services.Finding
{
    using eBay.Services;
    using System.Xml;
    
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ebay.com/marketplace/search/v1/services")]
    public class FindItemsByCategoryResponse : BaseFindingServiceResponse {
        
        private CategoryHistogramContainer categoryHistogramContainerField;
        
        private AspectHistogramContainer aspectHistogramContainerField;
        
        private ConditionHistogramContainer conditionHistogramContainerField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CategoryHistogramContainer categoryHistogramContainer {
            get {
                return this.categoryHistogramContainerField;
            }
            set {
                this.categoryHistogramContainerField = value;
                this.RaisePropertyChanged("categoryHistogramContainer");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public AspectHistogramContainer aspectHistogramContainer {
            get {
                return this.aspectHistogramContainerField;
            }
            set {
                this.aspectHistogramContainerField = value;
                this.RaisePropertyChanged("aspectHistogramContainer");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ConditionHistogramContainer conditionHistogramContainer {
            get {
                return this.conditionHistogramContainerField;
            }
            set {
                this.conditionHistogramContainerField = value;
                this.RaisePropertyChanged("conditionHistogramContainer");
            }
        }
    }
}
