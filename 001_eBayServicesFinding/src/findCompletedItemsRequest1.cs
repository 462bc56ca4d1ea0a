using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;

namespace eBay.Services.Finding {
    /// <remarks/>
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(IsWrapped=false)]
    public class findCompletedItemsRequest1 {
        
        /// <remarks/>
        [MessageBodyMemberAttribute(Namespace="http://www.ebay.com/marketplace/search/v1/services", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public FindCompletedItemsRequest findCompletedItemsRequest;
        
        /// <remarks/>
        public findCompletedItemsRequest1() {
        }
        
        /// <remarks/>
        public findCompletedItemsRequest1(FindCompletedItemsRequest findCompletedItemsRequest) {
            this.findCompletedItemsRequest = findCompletedItemsRequest;
        }
    }
}
