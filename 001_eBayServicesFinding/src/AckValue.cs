namespace eBay.Services.Finding {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ebay.com/marketplace/search/v1/services")]
    public enum AckValue {
        
        Success,
        
        Failure,
        
        Warning,
        
        PartialFailure,
    }
}
