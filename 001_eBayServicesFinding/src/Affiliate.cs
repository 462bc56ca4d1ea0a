namespace eBay.Services.Finding {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Diagnostics;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ebay.com/marketplace/search/v1/services")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Affiliate  : INotifyPropertyChanged {
        
        private string networkIdField;
        
        private string trackingIdField;
        
        private string customIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string networkId {
            get {
                return this.networkIdField;
            }
            set {
                this.networkIdField = value;
                this.RaisePropertyChanged("networkId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string trackingId {
            get {
                return this.trackingIdField;
            }
            set {
                this.trackingIdField = value;
                this.RaisePropertyChanged("trackingId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string customId {
            get {
                return this.customIdField;
            }
            set {
                this.customIdField = value;
                this.RaisePropertyChanged("customId");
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
