#pragma warning disable 1591

namespace Eden.BramkaTest {
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    
    
    [GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="https://bramka.e-deklaracje.mf.gov.pl/xsd")]
    public enum sendUnsignDocumentLanguage {
        
        /// <remarks/>
        de,
        
        /// <remarks/>
        en,
        
        /// <remarks/>
        pl,
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="https://bramka.e-deklaracje.mf.gov.pl/xsd")]
    public enum sendUnsignDocumentSignatureType {

        /// <remarks/>
        PIT,

        /// <remarks/>
        MPO,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="https://bramka.e-deklaracje.mf.gov.pl/xsd")]
    public enum requestUPOLanguage {

        /// <remarks/>
        de,
        
        /// <remarks/>
        en,
        
        /// <remarks/>
        pl,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="https://bramka.e-deklaracje.mf.gov.pl/", ConfigurationName="BramkaTest.GateServicePortType")]
    public interface GateServicePortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:sendDocument", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        sendDocumentResponse1 sendDocument(sendDocumentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:sendUnsignDocument", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        sendUnsignDocumentResponse1 sendUnsignDocument(sendUnsignDocumentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:sendDocumentWithAttachment", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        sendDocumentWithAttachmentResponse1 sendDocumentWithAttachment(sendDocumentWithAttachmentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:requestUPO", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        requestUPOResponse1 requestUPO(requestUPORequest request);
    }
}

#pragma warning restore 1591
