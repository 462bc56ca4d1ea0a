using System;
using System.Xml.Serialization;

namespace eBay.Services.Finding {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace = "http://www.ebay.com/marketplace/search/v1/services")]
    public class FindItemsForFavoriteSearchRequest : BaseServiceRequest {
        private long searchIdField;

        private bool searchIdFieldSpecified;

        private string searchNameField;

        private System.DateTime startTimeFromField;

        private bool startTimeFromFieldSpecified;

        private PaginationInput paginationInputField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public long searchId {
            get {
                return this.searchIdField;
            }
            set {
                this.searchIdField = value;
                this.RaisePropertyChanged("searchId");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool searchIdSpecified {
            get {
                return this.searchIdFieldSpecified;
            }
            set {
                this.searchIdFieldSpecified = value;
                this.RaisePropertyChanged("searchIdSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string searchName {
            get {
                return this.searchNameField;
            }
            set {
                this.searchNameField = value;
                this.RaisePropertyChanged("searchName");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public System.DateTime startTimeFrom {
            get {
                return this.startTimeFromField;
            }
            set {
                this.startTimeFromField = value;
                this.RaisePropertyChanged("startTimeFrom");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startTimeFromSpecified {
            get {
                return this.startTimeFromFieldSpecified;
            }
            set {
                this.startTimeFromFieldSpecified = value;
                this.RaisePropertyChanged("startTimeFromSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public PaginationInput paginationInput {
            get {
                return this.paginationInputField;
            }
            set {
                this.paginationInputField = value;
                this.RaisePropertyChanged("paginationInput");
            }
        }
    }
}
