#pragma warning disable 1591

// The rest of the e-declaration gateway's client (Reference.cs holds its enums and contract):
// the document and receipt messages and GateServicePortTypeClient, as the service reference
// generates them.
namespace Eden.BramkaProd {
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.CodeDom.Compiler;

    /// <remarks/>
    [GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="https://bramka.e-deklaracje.mf.gov.pl/xsd")]
    public partial class sendDocument {
        [XmlElementAttribute(DataType="base64Binary", Order=0)]
        public byte[] document { get; set; }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="https://bramka.e-deklaracje.mf.gov.pl/xsd")]
    public partial class sendDocumentResponse {
        [XmlElementAttribute(Order=0)]
        public string refId { get; set; }
        [XmlElementAttribute(Order=1)]
        public int status { get; set; }
        [XmlElementAttribute(Order=2)]
        public string statusOpis { get; set; }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="https://bramka.e-deklaracje.mf.gov.pl/xsd")]
    public partial class sendUnsignDocument {
        [XmlElementAttribute(DataType="base64Binary", Order=0)]
        public byte[] document { get; set; }
        [XmlElementAttribute(Order=1)]
        public sendUnsignDocumentLanguage language { get; set; }
        [XmlElementAttribute(Order=2)]
        public sendUnsignDocumentSignatureType signatureType { get; set; }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="https://bramka.e-deklaracje.mf.gov.pl/xsd")]
    public partial class sendUnsignDocumentResponse {
        [XmlElementAttribute(Order=0)]
        public string refId { get; set; }
        [XmlElementAttribute(Order=1)]
        public int status { get; set; }
        [XmlElementAttribute(Order=2)]
        public string statusOpis { get; set; }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="https://bramka.e-deklaracje.mf.gov.pl/xsd")]
    public partial class sendDocumentWithAttachment {
        [XmlElementAttribute(DataType="base64Binary", Order=0)]
        public byte[] document { get; set; }
        [XmlElementAttribute(DataType="base64Binary", Order=1)]
        public byte[] attachment { get; set; }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="https://bramka.e-deklaracje.mf.gov.pl/xsd")]
    public partial class sendDocumentWithAttachmentResponse {
        [XmlElementAttribute(Order=0)]
        public string refId { get; set; }
        [XmlElementAttribute(Order=1)]
        public int status { get; set; }
        [XmlElementAttribute(Order=2)]
        public string statusOpis { get; set; }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="https://bramka.e-deklaracje.mf.gov.pl/xsd")]
    public partial class requestUPO {
        [XmlElementAttribute(Order=0)]
        public string refId { get; set; }
        [XmlElementAttribute(Order=1)]
        public requestUPOLanguage language { get; set; }
        [XmlIgnoreAttribute()]
        public bool languageSpecified { get; set; }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="https://bramka.e-deklaracje.mf.gov.pl/xsd")]
    public partial class requestUPOResponse {
        [XmlElementAttribute(Order=0)]
        public string upo { get; set; }
        [XmlElementAttribute(Order=1)]
        public int status { get; set; }
        [XmlElementAttribute(Order=2)]
        public string statusOpis { get; set; }
    }

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(IsWrapped=false)]
    public partial class sendDocumentRequest {
        [MessageBodyMemberAttribute(Namespace="https://bramka.e-deklaracje.mf.gov.pl/xsd", Order=0)]
        public sendDocument sendDocument;
        public sendDocumentRequest() { }
        public sendDocumentRequest(sendDocument sendDocument) { this.sendDocument = sendDocument; }
    }

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(IsWrapped=false)]
    public partial class sendDocumentResponse1 {
        [MessageBodyMemberAttribute(Namespace="https://bramka.e-deklaracje.mf.gov.pl/xsd", Order=0)]
        public sendDocumentResponse sendDocumentResponse;
        public sendDocumentResponse1() { }
        public sendDocumentResponse1(sendDocumentResponse sendDocumentResponse) { this.sendDocumentResponse = sendDocumentResponse; }
    }

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(IsWrapped=false)]
    public partial class sendUnsignDocumentRequest {
        [MessageBodyMemberAttribute(Namespace="https://bramka.e-deklaracje.mf.gov.pl/xsd", Order=0)]
        public sendUnsignDocument sendUnsignDocument;
        public sendUnsignDocumentRequest() { }
        public sendUnsignDocumentRequest(sendUnsignDocument sendUnsignDocument) { this.sendUnsignDocument = sendUnsignDocument; }
    }

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(IsWrapped=false)]
    public partial class sendUnsignDocumentResponse1 {
        [MessageBodyMemberAttribute(Namespace="https://bramka.e-deklaracje.mf.gov.pl/xsd", Order=0)]
        public sendUnsignDocumentResponse sendUnsignDocumentResponse;
        public sendUnsignDocumentResponse1() { }
        public sendUnsignDocumentResponse1(sendUnsignDocumentResponse sendUnsignDocumentResponse) { this.sendUnsignDocumentResponse = sendUnsignDocumentResponse; }
    }

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(IsWrapped=false)]
    public partial class sendDocumentWithAttachmentRequest {
        [MessageBodyMemberAttribute(Namespace="https://bramka.e-deklaracje.mf.gov.pl/xsd", Order=0)]
        public sendDocumentWithAttachment sendDocumentWithAttachment;
        public sendDocumentWithAttachmentRequest() { }
        public sendDocumentWithAttachmentRequest(sendDocumentWithAttachment sendDocumentWithAttachment) { this.sendDocumentWithAttachment = sendDocumentWithAttachment; }
    }

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(IsWrapped=false)]
    public partial class sendDocumentWithAttachmentResponse1 {
        [MessageBodyMemberAttribute(Namespace="https://bramka.e-deklaracje.mf.gov.pl/xsd", Order=0)]
        public sendDocumentWithAttachmentResponse sendDocumentWithAttachmentResponse;
        public sendDocumentWithAttachmentResponse1() { }
        public sendDocumentWithAttachmentResponse1(sendDocumentWithAttachmentResponse sendDocumentWithAttachmentResponse) { this.sendDocumentWithAttachmentResponse = sendDocumentWithAttachmentResponse; }
    }

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(IsWrapped=false)]
    public partial class requestUPORequest {
        [MessageBodyMemberAttribute(Namespace="https://bramka.e-deklaracje.mf.gov.pl/xsd", Order=0)]
        public requestUPO requestUPO;
        public requestUPORequest() { }
        public requestUPORequest(requestUPO requestUPO) { this.requestUPO = requestUPO; }
    }

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(IsWrapped=false)]
    public partial class requestUPOResponse1 {
        [MessageBodyMemberAttribute(Namespace="https://bramka.e-deklaracje.mf.gov.pl/xsd", Order=0)]
        public requestUPOResponse requestUPOResponse;
        public requestUPOResponse1() { }
        public requestUPOResponse1(requestUPOResponse requestUPOResponse) { this.requestUPOResponse = requestUPOResponse; }
    }

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface GateServicePortTypeChannel : GateServicePortType, IClientChannel {
    }

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GateServicePortTypeClient : ClientBase<GateServicePortType>, GateServicePortType {

        public GateServicePortTypeClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        sendDocumentResponse1 GateServicePortType.sendDocument(sendDocumentRequest request) {
            return base.Channel.sendDocument(request);
        }

        public sendDocumentResponse sendDocument(sendDocument sendDocument1) {
            return ((GateServicePortType)(this)).sendDocument(new sendDocumentRequest(sendDocument1)).sendDocumentResponse;
        }

        sendUnsignDocumentResponse1 GateServicePortType.sendUnsignDocument(sendUnsignDocumentRequest request) {
            return base.Channel.sendUnsignDocument(request);
        }

        public sendUnsignDocumentResponse sendUnsignDocument(sendUnsignDocument sendUnsignDocument1) {
            return ((GateServicePortType)(this)).sendUnsignDocument(new sendUnsignDocumentRequest(sendUnsignDocument1)).sendUnsignDocumentResponse;
        }

        sendDocumentWithAttachmentResponse1 GateServicePortType.sendDocumentWithAttachment(sendDocumentWithAttachmentRequest request) {
            return base.Channel.sendDocumentWithAttachment(request);
        }

        public sendDocumentWithAttachmentResponse sendDocumentWithAttachment(sendDocumentWithAttachment sendDocumentWithAttachment1) {
            return ((GateServicePortType)(this)).sendDocumentWithAttachment(new sendDocumentWithAttachmentRequest(sendDocumentWithAttachment1)).sendDocumentWithAttachmentResponse;
        }

        requestUPOResponse1 GateServicePortType.requestUPO(requestUPORequest request) {
            return base.Channel.requestUPO(request);
        }

        public requestUPOResponse requestUPO(requestUPO requestUPO1) {
            return ((GateServicePortType)(this)).requestUPO(new requestUPORequest(requestUPO1)).requestUPOResponse;
        }
    }
}

#pragma warning restore 1591
