namespace eBay.Services.Finding {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Diagnostics;
    
    /// <summary>
    /// One listing of a search result.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ebay.com/marketplace/search/v1/services")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SearchItem  : INotifyPropertyChanged {
        
        private string itemIdField;
        
        private string titleField;
        
        private Category primaryCategoryField;
        
        private string galleryURLField;
        
        private GalleryURL[] galleryInfoContainerField;
        
        private string viewItemURLField;
        
        private ProductId productIdField;
        
        private Storefront storeInfoField;
        
        private SellerInfo sellerInfoField;
        
        private ShippingInfo shippingInfoField;
        
        private SellingStatus sellingStatusField;
        
        private ListingInfo listingInfoField;
        
        private Condition conditionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string itemId {
            get {
                return this.itemIdField;
            }
            set {
                this.itemIdField = value;
                this.RaisePropertyChanged("itemId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
                this.RaisePropertyChanged("title");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public Category primaryCategory {
            get {
                return this.primaryCategoryField;
            }
            set {
                this.primaryCategoryField = value;
                this.RaisePropertyChanged("primaryCategory");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI", Order=3)]
        public string galleryURL {
            get {
                return this.galleryURLField;
            }
            set {
                this.galleryURLField = value;
                this.RaisePropertyChanged("galleryURL");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute("galleryURL", IsNullable=false)]
        public GalleryURL[] galleryInfoContainer {
            get {
                return this.galleryInfoContainerField;
            }
            set {
                this.galleryInfoContainerField = value;
                this.RaisePropertyChanged("galleryInfoContainer");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI", Order=5)]
        public string viewItemURL {
            get {
                return this.viewItemURLField;
            }
            set {
                this.viewItemURLField = value;
                this.RaisePropertyChanged("viewItemURL");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public ProductId productId {
            get {
                return this.productIdField;
            }
            set {
                this.productIdField = value;
                this.RaisePropertyChanged("productId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public Storefront storeInfo {
            get {
                return this.storeInfoField;
            }
            set {
                this.storeInfoField = value;
                this.RaisePropertyChanged("storeInfo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public SellerInfo sellerInfo {
            get {
                return this.sellerInfoField;
            }
            set {
                this.sellerInfoField = value;
                this.RaisePropertyChanged("sellerInfo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public ShippingInfo shippingInfo {
            get {
                return this.shippingInfoField;
            }
            set {
                this.shippingInfoField = value;
                this.RaisePropertyChanged("shippingInfo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public SellingStatus sellingStatus {
            get {
                return this.sellingStatusField;
            }
            set {
                this.sellingStatusField = value;
                this.RaisePropertyChanged("sellingStatus");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public ListingInfo listingInfo {
            get {
                return this.listingInfoField;
            }
            set {
                this.listingInfoField = value;
                this.RaisePropertyChanged("listingInfo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public Condition condition {
            get {
                return this.conditionField;
            }
            set {
                this.conditionField = value;
                this.RaisePropertyChanged("condition");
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
