namespace eBay.Services.Finding {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Diagnostics;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ebay.com/marketplace/search/v1/services")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class CategoryHistogramContainer  : INotifyPropertyChanged {
        
        private CategoryHistogram[] categoryHistogramField;
        
        [System.Xml.Serialization.XmlElementAttribute("categoryHistogram", Order=0)]
        public CategoryHistogram[] categoryHistogram {
            get {
                return this.categoryHistogramField;
            }
            set {
                this.categoryHistogramField = value;
                this.RaisePropertyChanged("categoryHistogram");
            }
        }
        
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
