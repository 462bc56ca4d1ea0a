using System;
using System.Xml.Serialization;

namespace eBay.Services.Finding {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace = "http://www.ebay.com/marketplace/search/v1/services")]
    public class GetVersionRequest : BaseServiceRequest {
    }
}
