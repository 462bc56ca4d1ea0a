namespace eBay.Services.Finding {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Diagnostics;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ebay.com/marketplace/search/v1/services")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ShippingInfo : INotifyPropertyChanged {
        
        private Amount shippingServiceCostField;
        
        private string shippingTypeField;
        
        private string[] shipToLocationsField;
        
        private bool expeditedShippingField;
        
        private bool expeditedShippingFieldSpecified;
        
        private bool oneDayShippingAvailableField;
        
        private bool oneDayShippingAvailableFieldSpecified;
        
        private int handlingTimeField;
        
        private bool handlingTimeFieldSpecified;
        
        private bool intermediatedShippingField ;
        
        private bool intermediatedShippingFieldSpecified;
        
        private string delimiterField;
        
        private System.Xml.XmlElement[] anyField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Amount shippingServiceCost {
            get {
                return this.shippingServiceCostField;
            }
            set {
                this.shippingServiceCostField = value;
                this.RaisePropertyChanged("shippingServiceCost");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", Order=1)]
        public string shippingType {
            get {
                return this.shippingTypeField;
            }
            set {
                this.shippingTypeField = value;
                this.RaisePropertyChanged("shippingType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("shipToLocations", Order=2)]
        public string[] shipToLocations {
            get {
                return this.shipToLocationsField;
            }
            set {
                this.shipToLocationsField = value;
                this.RaisePropertyChanged("shipToLocations");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool expeditedShipping {
            get {
                return this.expeditedShippingField;
            }
            set {
                this.expeditedShippingField = value;
                this.RaisePropertyChanged("expeditedShipping");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool expeditedShippingSpecified {
            get {
                return this.expeditedShippingFieldSpecified;
            }
            set {
                this.expeditedShippingFieldSpecified = value;
                this.RaisePropertyChanged("expeditedShippingSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool oneDayShippingAvailable {
            get {
                return this.oneDayShippingAvailableField;
            }
            set {
                this.oneDayShippingAvailableField = value;
                this.RaisePropertyChanged("oneDayShippingAvailable");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool oneDayShippingAvailableSpecified {
            get {
                return this.oneDayShippingAvailableFieldSpecified;
            }
            set {
                this.oneDayShippingAvailableFieldSpecified = value;
                this.RaisePropertyChanged("oneDayShippingAvailableSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int handlingTime {
            get {
                return this.handlingTimeField;
            }
            set {
                this.handlingTimeField = value;
                this.RaisePropertyChanged("handlingTime");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool handlingTimeSpecified {
            get {
                return this.handlingTimeFieldSpecified;
            }
            set {
                this.handlingTimeFieldSpecified = value;
                this.RaisePropertyChanged("handlingTimeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool intermediatedShipping {
            get {
                return this.intermediatedShippingField;
            }
            set {
                this.intermediatedShippingField = value;
                this.RaisePropertyChanged("intermediatedShipping");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool intermediatedShippingSpecified {
            get {
                return this.intermediatedShippingFieldSpecified;
            }
            set {
                this.intermediatedShippingFieldSpecified = value;
                this.RaisePropertyChanged("intermediatedShippingSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string delimiter {
            get {
                return this.delimiterField;
            }
            set {
                this.delimiterField = value;
                this.RaisePropertyChanged("delimiter");
            }
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=8)]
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
