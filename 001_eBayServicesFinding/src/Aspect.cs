namespace eBay.Services.Finding {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Diagnostics;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ebay.com/marketplace/search/v1/services")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Aspect  : INotifyPropertyChanged {
        
        private AspectValueHistogram[] valueHistogramField;
        
        private string nameField;
        
        [System.Xml.Serialization.XmlElementAttribute("valueHistogram", Order=0)]
        public AspectValueHistogram[] valueHistogram {
            get {
                return this.valueHistogramField;
            }
            set {
                this.valueHistogramField = value;
                this.RaisePropertyChanged("valueHistogram");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("name");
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
