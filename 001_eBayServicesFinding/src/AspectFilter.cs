namespace eBay.Services.Finding {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Diagnostics;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ebay.com/marketplace/search/v1/services")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AspectFilter  : INotifyPropertyChanged {
        
        private string aspectNameField;
        
        private string[] aspectValueNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string aspectName {
            get {
                return this.aspectNameField;
            }
            set {
                this.aspectNameField = value;
                this.RaisePropertyChanged("aspectName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("aspectValueName", Order=1)]
        public string[] aspectValueName {
            get {
                return this.aspectValueNameField;
            }
            set {
                this.aspectValueNameField = value;
                this.RaisePropertyChanged("aspectValueName");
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
