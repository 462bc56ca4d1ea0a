namespace eBay.Services.Finding {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Diagnostics;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ebay.com/marketplace/search/v1/services")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SellerInfo  : INotifyPropertyChanged {
        
        private string sellerUserNameField;
        
        private long feedbackScoreField;
        
        private bool feedbackScoreFieldSpecified;
        
        private double positiveFeedbackPercentField;
        
        private bool positiveFeedbackPercentFieldSpecified;
        
        private string feedbackRatingStarField;
        
        private bool topRatedSellerField;
        
        private bool topRatedSellerFieldSpecified;
        
        private string delimiterField;
        
        private System.Xml.XmlElement[] anyField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string sellerUserName {
            get {
                return this.sellerUserNameField;
            }
            set {
                this.sellerUserNameField = value;
                this.RaisePropertyChanged("sellerUserName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public long feedbackScore {
            get {
                return this.feedbackScoreField;
            }
            set {
                this.feedbackScoreField = value;
                this.RaisePropertyChanged("feedbackScore");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool feedbackScoreSpecified {
            get {
                return this.feedbackScoreFieldSpecified;
            }
            set {
                this.feedbackScoreFieldSpecified = value;
                this.RaisePropertyChanged("feedbackScoreSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public double positiveFeedbackPercent {
            get {
                return this.positiveFeedbackPercentField;
            }
            set {
                this.positiveFeedbackPercentField = value;
                this.RaisePropertyChanged("positiveFeedbackPercent");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool positiveFeedbackPercentSpecified {
            get {
                return this.positiveFeedbackPercentFieldSpecified;
            }
            set {
                this.positiveFeedbackPercentFieldSpecified = value;
                this.RaisePropertyChanged("positiveFeedbackPercentSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", Order=3)]
        public string feedbackRatingStar {
            get {
                return this.feedbackRatingStarField;
            }
            set {
                this.feedbackRatingStarField = value;
                this.RaisePropertyChanged("feedbackRatingStar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool topRatedSeller {
            get {
                return this.topRatedSellerField;
            }
            set {
                this.topRatedSellerField = value;
                this.RaisePropertyChanged("topRatedSeller");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool topRatedSellerSpecified {
            get {
                return this.topRatedSellerFieldSpecified;
            }
            set {
                this.topRatedSellerFieldSpecified = value;
                this.RaisePropertyChanged("topRatedSellerSpecified");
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
