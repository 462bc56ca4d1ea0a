namespace eBay.Services.Finding {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Diagnostics;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ebay.com/marketplace/search/v1/services")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AspectValueHistogram  : INotifyPropertyChanged {
        
        private long countField;
        
        private string valueNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
                this.RaisePropertyChanged("count");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string valueName {
            get {
                return this.valueNameField;
            }
            set {
                this.valueNameField = value;
                this.RaisePropertyChanged("valueName");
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
