namespace eBay.Services.Finding {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Diagnostics;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ebay.com/marketplace/search/v1/services")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ConditionHistogramContainer  : INotifyPropertyChanged {
        
        private ConditionHistogram[] conditionHistogramField;
        
        [System.Xml.Serialization.XmlElementAttribute("conditionHistogram", Order=0)]
        public ConditionHistogram[] conditionHistogram {
            get {
                return this.conditionHistogramField;
            }
            set {
                this.conditionHistogramField = value;
                this.RaisePropertyChanged("conditionHistogram");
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
