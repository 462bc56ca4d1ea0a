namespace eBay.Services.Finding {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Diagnostics;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ebay.com/marketplace/search/v1/services")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Condition  : INotifyPropertyChanged {
        
        private int conditionIdField;
        
        private string conditionDisplayNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int conditionId {
            get {
                return this.conditionIdField;
            }
            set {
                this.conditionIdField = value;
                this.RaisePropertyChanged("conditionId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string conditionDisplayName {
            get {
                return this.conditionDisplayNameField;
            }
            set {
                this.conditionDisplayNameField = value;
                this.RaisePropertyChanged("conditionDisplayName");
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
