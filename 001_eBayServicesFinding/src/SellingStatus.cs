namespace eBay.Services.Finding {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Diagnostics;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ebay.com/marketplace/search/v1/services")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SellingStatus  : INotifyPropertyChanged {
        
        private Amount currentPriceField;
        
        private Amount convertedCurrentPriceField;
        
        private int bidCountField;
        
        private bool bidCountFieldSpecified;
        
        private string sellingStateField;
        
        private string timeLeftField;
        
        private string delimiterField;
        
        private System.Xml.XmlElement[] anyField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Amount currentPrice {
            get {
                return this.currentPriceField;
            }
            set {
                this.currentPriceField = value;
                this.RaisePropertyChanged("currentPrice");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Amount convertedCurrentPrice {
            get {
                return this.convertedCurrentPriceField;
            }
            set {
                this.convertedCurrentPriceField = value;
                this.RaisePropertyChanged("convertedCurrentPrice");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int bidCount {
            get {
                return this.bidCountField;
            }
            set {
                this.bidCountField = value;
                this.RaisePropertyChanged("bidCount");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bidCountSpecified {
            get {
                return this.bidCountFieldSpecified;
            }
            set {
                this.bidCountFieldSpecified = value;
                this.RaisePropertyChanged("bidCountSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", Order=3)]
        public string sellingState {
            get {
                return this.sellingStateField;
            }
            set {
                this.sellingStateField = value;
                this.RaisePropertyChanged("sellingState");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration", Order=4)]
        public string timeLeft {
            get {
                return this.timeLeftField;
            }
            set {
                this.timeLeftField = value;
                this.RaisePropertyChanged("timeLeft");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string delimiter {
            get {
                return this.delimiterField;
            }
            set {
                this.delimiterField = value;
                this.RaisePropertyChanged("delimiter");
            }
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=6)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
                this.RaisePropertyChanged("Any");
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
