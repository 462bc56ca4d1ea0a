namespace eBay.Services.Finding {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Diagnostics;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ebay.com/marketplace/search/v1/services")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ListingInfo  : INotifyPropertyChanged {
        
        private bool bestOfferEnabledField;
        
        private bool bestOfferEnabledFieldSpecified;
        
        private bool buyItNowAvailableField;
        
        private bool buyItNowAvailableFieldSpecified;
        
        private Amount buyItNowPriceField;
        
        private Amount convertedBuyItNowPriceField;
        
        private System.DateTime startTimeField;
        
        private bool startTimeFieldSpecified;
        
        private System.DateTime endTimeField;
        
        private bool endTimeFieldSpecified;
        
        private string listingTypeField;
        
        private bool giftField;
        
        private bool giftFieldSpecified;
        
        private string delimiterField;
        
        private System.Xml.XmlElement[] anyField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool bestOfferEnabled {
            get {
                return this.bestOfferEnabledField;
            }
            set {
                this.bestOfferEnabledField = value;
                this.RaisePropertyChanged("bestOfferEnabled");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bestOfferEnabledSpecified {
            get {
                return this.bestOfferEnabledFieldSpecified;
            }
            set {
                this.bestOfferEnabledFieldSpecified = value;
                this.RaisePropertyChanged("bestOfferEnabledSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool buyItNowAvailable {
            get {
                return this.buyItNowAvailableField;
            }
            set {
                this.buyItNowAvailableField = value;
                this.RaisePropertyChanged("buyItNowAvailable");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool buyItNowAvailableSpecified {
            get {
                return this.buyItNowAvailableFieldSpecified;
            }
            set {
                this.buyItNowAvailableFieldSpecified = value;
                this.RaisePropertyChanged("buyItNowAvailableSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public Amount buyItNowPrice {
            get {
                return this.buyItNowPriceField;
            }
            set {
                this.buyItNowPriceField = value;
                this.RaisePropertyChanged("buyItNowPrice");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public Amount convertedBuyItNowPrice {
            get {
                return this.convertedBuyItNowPriceField;
            }
            set {
                this.convertedBuyItNowPriceField = value;
                this.RaisePropertyChanged("convertedBuyItNowPrice");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public System.DateTime startTime {
            get {
                return this.startTimeField;
            }
            set {
                this.startTimeField = value;
                this.RaisePropertyChanged("startTime");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startTimeSpecified {
            get {
                return this.startTimeFieldSpecified;
            }
            set {
                this.startTimeFieldSpecified = value;
                this.RaisePropertyChanged("startTimeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public System.DateTime endTime {
            get {
                return this.endTimeField;
            }
            set {
                this.endTimeField = value;
                this.RaisePropertyChanged("endTime");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool endTimeSpecified {
            get {
                return this.endTimeFieldSpecified;
            }
            set {
                this.endTimeFieldSpecified = value;
                this.RaisePropertyChanged("endTimeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", Order=6)]
        public string listingType {
            get {
                return this.listingTypeField;
            }
            set {
                this.listingTypeField = value;
                this.RaisePropertyChanged("listingType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool gift {
            get {
                return this.giftField;
            }
            set {
                this.giftField = value;
                this.RaisePropertyChanged("gift");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool giftSpecified {
            get {
                return this.giftFieldSpecified;
            }
            set {
                this.giftFieldSpecified = value;
                this.RaisePropertyChanged("giftSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string delimiter {
            get {
                return this.delimiterField;
            }
            set {
                this.delimiterField = value;
                this.RaisePropertyChanged("delimiter");
            }
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=9)]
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
