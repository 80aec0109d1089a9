/*
 * Builds XML-DSig enveloped signatures with XAdES qualifying properties for XML streams, and also
 * RSA-encrypts a symmetric key. Sign and SignSf follow the same path. Each loads the input into a
 * document, adds key info taken from the certificate, and builds a QualifyingProperties tree
 * (signing time, certificate digest, issuer and serial) in a separate XmlDocument. That tree is
 * added as a signature Object, the signature is computed, and it is appended to the root element.
 * SignSf also links the signature, the SignedProperties and the main reference through shared ids,
 * signs SignedProperties through a second reference that MySignedXml resolves, and then calls
 * FixSignature to re-sign a "ds"-prefixed SignedInfo built inside an XmlDsigDocument. Both methods
 * set input.Position to 0, so the input stream must be seekable.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Security.Cryptography.X509Certificates;
using System.Xml;

namespace Eden.Src.AlgorEngine
{
    /// <summary>
    /// Holds no state; each method works only on its arguments.
    /// </summary>
    public static class DeklaracjeSenderHelper
    {
        /// <summary>
        /// Encrypts the algorithm's raw Key with the certificate's RSA public key using PKCS#1 v1.5
        /// padding (false turns off OAEP) and returns the result Base64-encoded. The cast needs
        /// PublicKey.Key to be an RSACryptoServiceProvider; any other key object throws
        /// InvalidCastException.
        /// </summary>
        public static string EncryptKey(System.Security.Cryptography.X509Certificates.X509Certificate2 cert, SymmetricAlgorithm symmetricAlgorithm)
        {
            return Convert.ToBase64String(((RSACryptoServiceProvider)cert.PublicKey.Key).Encrypt(symmetricAlgorithm.Key, false));
        }

        /// <summary>
        /// Returns a new MemoryStream at position 0 that holds the input document with an enveloped
        /// Signature appended as the last child of its root; the input stream is only read. The
        /// certificate must carry a private key, because PrivateKey supplies the signing key.
        /// </summary>
        public static Stream Sign(Stream input, System.Security.Cryptography.X509Certificates.X509Certificate2 certificate)
        {
            // Rewinds so that a stream just written or already read is loaded from its start.
            input.Position = 0;

            var rsaPrivateKey = certificate.PrivateKey;
            // Load the xml
            var document = new XmlDocument() { PreserveWhitespace = true };
            document.Load(input);

            SignedXml signedXml = new SignedXml(document)
            {
                SigningKey = rsaPrivateKey
            };



            // Create a reference to be signed
            Reference reference = new Reference
            {
                Uri = "",
            };

            // Add signing key to the node
            signedXml.KeyInfo.AddClause(new RSAKeyValue((RSA)certificate.PublicKey.Key as RSACryptoServiceProvider));

            // The X509Data clause carries the certificate itself plus its subject name and
            // issuer/serial pair, next to the RSAKeyValue clause added above.
            KeyInfoX509Data keyinfo = new KeyInfoX509Data(certificate);
            keyinfo.AddSubjectName(certificate.Subject);
            // AddIssuerSerial stores the hex SerialNumber as a decimal string, so "0A" becomes
            // "10"; X509SerialNumber below reads it back from IssuerSerials[0] to get that form.
            keyinfo.AddIssuerSerial(certificate.Issuer, certificate.SerialNumber ?? string.Empty);

            signedXml.KeyInfo.AddClause(keyinfo);
            // The empty Uri covers the whole document, and the enveloped transform drops the
            // Signature element from that digest, so appending the signature afterwards doesn't
            // change what was digested.
            XmlDsigEnvelopedSignatureTransform env = new XmlDsigEnvelopedSignatureTransform();
            reference.AddTransform(env);

            signedXml.AddReference(reference);

            // XADES

            XmlDocument qualifyingPropertiesXmlDoc = new XmlDocument();

            // QualifyingProperties sits in its own XmlDocument and reaches the signature only
            // through the DataObject built from objectXml; it nests SignedProperties, then
            // SignedSignatureProperties, then SigningTime and SigningCertificate.
            XmlElement objectXml = qualifyingPropertiesXmlDoc.CreateElement("xades", "QualifyingProperties", "http://uri.etsi.org/01903/v1.3.2#");

            XmlNode signedPropertiesXml = qualifyingPropertiesXmlDoc
                .CreateNode(XmlNodeType.Element, "xades", "SignedProperties", "http://uri.etsi.org/01903/v1.3.2#");

            objectXml.AppendChild(signedPropertiesXml);

            XmlNode properties = qualifyingPropertiesXmlDoc
                .CreateNode(XmlNodeType.Element, "xades", "SignedSignatureProperties", "http://uri.etsi.org/01903/v1.3.2#");

            signedPropertiesXml.AppendChild(properties);

            XmlNode signingTimeXml = qualifyingPropertiesXmlDoc
                .CreateNode(XmlNodeType.Element, "xades", "SigningTime", "http://uri.etsi.org/01903/v1.3.2#");

            properties.AppendChild(signingTimeXml);
            // Uses the round-trip format of local time, with fractional seconds and the local UTC
            // offset.
            signingTimeXml.InnerText = DateTime.Now.ToString("o");

            XmlNode signingCertificateXml = qualifyingPropertiesXmlDoc
                .CreateNode(XmlNodeType.Element, "xades", "SigningCertificate", "http://uri.etsi.org/01903/v1.3.2#");

            properties.AppendChild(signingCertificateXml);

            XmlNode certXml = qualifyingPropertiesXmlDoc
                .CreateNode(XmlNodeType.Element, "xades", "Cert", "http://uri.etsi.org/01903/v1.3.2#");

            signingCertificateXml.AppendChild(certXml);

            XmlNode certDigestXml = qualifyingPropertiesXmlDoc
                .CreateNode(XmlNodeType.Element, "xades", "CertDigest", "http://uri.etsi.org/01903/v1.3.2#");

            certXml.AppendChild(certDigestXml);

            XmlAttribute digestAlgorithmAttribute = qualifyingPropertiesXmlDoc.CreateAttribute("Algorithm");
            // SHA-1 is declared because the digest value below comes from Thumbprint, which
            // X509Certificate2 gives as the hex SHA-1 hash of the certificate.
            digestAlgorithmAttribute.Value = "http://www.w3.org/2000/09/xmldsig#sha1";

            XmlNode digestMethodXml = qualifyingPropertiesXmlDoc
                .CreateNode(XmlNodeType.Element, "ds", "DigestMethod", "http://www.w3.org/2000/09/xmldsig#");

            digestMethodXml.Attributes.Append(digestAlgorithmAttribute);

            certDigestXml.AppendChild(digestMethodXml);

            XmlNode digestValueXml = qualifyingPropertiesXmlDoc
                .CreateNode(XmlNodeType.Element, "ds", "DigestValue", "http://www.w3.org/2000/09/xmldsig#");

            certDigestXml.AppendChild(digestValueXml);

            // The thumbprint string becomes bytes through XadesHelper.StringToByteArray and is
            // Base64-encoded for DigestValue.
            digestValueXml.InnerText = Convert.ToBase64String(XadesHelper.StringToByteArray(certificate.Thumbprint));


            XmlNode issuerSerialXml = qualifyingPropertiesXmlDoc
                .CreateNode(XmlNodeType.Element, "xades", "IssuerSerial", "http://uri.etsi.org/01903/v1.3.2#");

            certXml.AppendChild(issuerSerialXml);

            XmlNode x509IssuerNameXml = qualifyingPropertiesXmlDoc
                .CreateNode(XmlNodeType.Element, "ds", "X509IssuerName", "http://www.w3.org/2000/09/xmldsig#");

            issuerSerialXml.AppendChild(x509IssuerNameXml);
            x509IssuerNameXml.InnerText = certificate.Issuer;

            XmlNode x509SerialNumberXml = qualifyingPropertiesXmlDoc
                .CreateNode(XmlNodeType.Element, "ds", "X509SerialNumber", "http://www.w3.org/2000/09/xmldsig#");

            issuerSerialXml.AppendChild(x509SerialNumberXml);
            // Takes the decimal serial that AddIssuerSerial stored above; index 0 exists because
            // exactly one issuer serial was added.
            x509SerialNumberXml.InnerText = ((X509IssuerSerial)keyinfo.IssuerSerials[0]).SerialNumber;

            DataObject dataObject = new DataObject(null, null, null, objectXml);

            signedXml.AddObject(dataObject);

            // Must come after all references, key info and objects are added, since each of them
            // feeds into the computed signature.
            signedXml.ComputeSignature();

            XmlElement xmlSignature = signedXml.GetXml();

            // ImportNode copies the signature into document; if the document has no root element,
            // ?. skips the append and the output carries no signature.
            document.DocumentElement?.AppendChild(document.ImportNode(xmlSignature, true));

            var result = new MemoryStream();
            document.Save(result);
            result.Position = 0;

            return result;
        }

        /// <summary>
        /// Signs with exclusive canonicalization, RSA-SHA256 and SHA-256 reference digests, and
        /// adds a second reference that covers the XAdES SignedProperties. Returns a new
        /// MemoryStream with the signed XML as text. GetRSAPrivateKey returns null when the
        /// certificate has no RSA private key.
        /// </summary>
        public static Stream SignSf(Stream input, System.Security.Cryptography.X509Certificates.X509Certificate2 certificate)
        {
            input.Position = 0;

            var rsaPrivateKey = certificate.GetRSAPrivateKey();
            // Load the xml

            var document = new XmlDsigDocument() { PreserveWhitespace = false };
            document.Load(input);

            // One GUID ties the three ids together: a GUID g gives signatureId_g,
            // signedPropertiesId_g and mainReferenceId_g, a fresh set for each call.
            var rand = Guid.NewGuid().ToString().Replace("{", "").Replace("}", "");
            var objectId = "signatureId_" + rand;
            var xadesTargetId = "signedPropertiesId_" + rand;
            var referenceId = "mainReferenceId_" + rand;

            // Passing xadesTargetId lets MySignedXml resolve the "#signedPropertiesId_..."
            // reference to the SignedProperties element assigned further down, which is not part
            // of document.
            MySignedXml signedXml = new MySignedXml(document, xadesTargetId)
            {
                SigningKey = rsaPrivateKey
            };

            // This Id is what the Target attribute of QualifyingProperties points at below.
            signedXml.Signature.Id = objectId;
            signedXml.SignedInfo.CanonicalizationMethod = "http://www.w3.org/2001/10/xml-exc-c14n#";
            signedXml.SignedInfo.SignatureMethod = "http://www.w3.org/2001/04/xmldsig-more#rsa-sha256";

            // Add signing key to the node
            signedXml.KeyInfo.AddClause(new RSAKeyValue((RSA)certificate.PublicKey.Key as RSACryptoServiceProvider));

            KeyInfoX509Data keyinfo = new KeyInfoX509Data(certificate);
            keyinfo.AddSubjectName(certificate.Subject);
            keyinfo.AddIssuerSerial(certificate.Issuer, certificate.SerialNumber ?? string.Empty);

            signedXml.KeyInfo.AddClause(keyinfo);

            // Add Reference
            var reference = new Reference
            {
                Uri = string.Empty,
                Type = string.Empty,
                Id = referenceId,
                DigestMethod = "http://www.w3.org/2001/04/xmlenc#sha256"
            };

            // The first reference signs the whole document (empty Uri) after the XPath transform
            // from CreateForXades and exclusive C14N; DataObjectFormat's ObjectReference points at
            // its Id.
            reference.AddTransform(XmlDsigXPathWithNamespacesTransform.CreateForXades());
            reference.AddTransform(new XmlDsigExcC14NTransform());

            signedXml.AddReference(reference);


            // The second reference digests SignedProperties under the XAdES SignedProperties type;
            // ComputeSignature resolves its Uri through MySignedXml.GetIdElement.
            var xadesReference = new Reference
            {
                Uri = "#" + xadesTargetId,
                Type = "http://uri.etsi.org/01903#SignedProperties",
                DigestMethod = "http://www.w3.org/2001/04/xmlenc#sha256"
            };

            xadesReference.AddTransform(new XmlDsigExcC14NTransform());

            signedXml.AddReference(xadesReference);

            // XADES
            XmlDocument qualifyingPropertiesXmlDoc = new XmlDocument();

            XmlElement objectXml = qualifyingPropertiesXmlDoc.CreateElement("xades", "QualifyingProperties", "http://uri.etsi.org/01903/v1.3.2#");
            objectXml.SetAttribute("Target", "#" + objectId);

            XmlElement signedPropertiesXml = (XmlElement)qualifyingPropertiesXmlDoc
                .CreateNode(XmlNodeType.Element, "xades", "SignedProperties", "http://uri.etsi.org/01903/v1.3.2#");
            signedPropertiesXml.SetAttribute("Id", xadesTargetId);
            // Must be set before ComputeSignature, since otherwise GetIdElement returns null for
            // the XAdES reference id.
            signedXml.SignedProperties = signedPropertiesXml;
            
            objectXml.AppendChild(signedPropertiesXml);

            var properties = qualifyingPropertiesXmlDoc
                .CreateNode(XmlNodeType.Element, "xades", "SignedSignatureProperties", "http://uri.etsi.org/01903/v1.3.2#");

            signedPropertiesXml.AppendChild(properties);

            XmlNode signingTimeXml = qualifyingPropertiesXmlDoc
                .CreateNode(XmlNodeType.Element, "xades", "SigningTime", "http://uri.etsi.org/01903/v1.3.2#");

            properties.AppendChild(signingTimeXml);
            signingTimeXml.InnerText = DateTime.Now.ToString("o");

            XmlNode signingCertificateXml = qualifyingPropertiesXmlDoc
                .CreateNode(XmlNodeType.Element, "xades", "SigningCertificate", "http://uri.etsi.org/01903/v1.3.2#");

            properties.AppendChild(signingCertificateXml);

            XmlNode certXml = qualifyingPropertiesXmlDoc
                .CreateNode(XmlNodeType.Element, "xades", "Cert", "http://uri.etsi.org/01903/v1.3.2#");

            signingCertificateXml.AppendChild(certXml);

            XmlNode certDigestXml = qualifyingPropertiesXmlDoc
                .CreateNode(XmlNodeType.Element, "xades", "CertDigest", "http://uri.etsi.org/01903/v1.3.2#");

            certXml.AppendChild(certDigestXml);

            XmlElement digestMethodXml = (XmlElement)qualifyingPropertiesXmlDoc
                .CreateNode(XmlNodeType.Element, "ds", "DigestMethod", "http://www.w3.org/2000/09/xmldsig#");

            digestMethodXml.SetAttribute("Algorithm", "http://www.w3.org/2000/09/xmldsig#sha1");

            certDigestXml.AppendChild(digestMethodXml);

            XmlNode digestValueXml = qualifyingPropertiesXmlDoc
                .CreateNode(XmlNodeType.Element, "ds", "DigestValue", "http://www.w3.org/2000/09/xmldsig#");

            certDigestXml.AppendChild(digestValueXml);

            digestValueXml.InnerText = Convert.ToBase64String(XadesHelper.StringToByteArray(certificate.Thumbprint));

            XmlNode issuerSerialXml = qualifyingPropertiesXmlDoc
                .CreateNode(XmlNodeType.Element, "xades", "IssuerSerial", "http://uri.etsi.org/01903/v1.3.2#");

            certXml.AppendChild(issuerSerialXml);

            XmlNode x509IssuerNameXml = qualifyingPropertiesXmlDoc
                .CreateNode(XmlNodeType.Element, "ds", "X509IssuerName", "http://www.w3.org/2000/09/xmldsig#");

            issuerSerialXml.AppendChild(x509IssuerNameXml);
            x509IssuerNameXml.InnerText = certificate.Issuer;

            XmlNode x509SerialNumberXml = qualifyingPropertiesXmlDoc
                .CreateNode(XmlNodeType.Element, "ds", "X509SerialNumber", "http://www.w3.org/2000/09/xmldsig#");

            issuerSerialXml.AppendChild(x509SerialNumberXml);
            x509SerialNumberXml.InnerText = ((X509IssuerSerial)keyinfo.IssuerSerials[0]).SerialNumber;

            XmlNode signedDataObjectPropertiesXml = qualifyingPropertiesXmlDoc
                .CreateNode(XmlNodeType.Element, "xades", "SignedDataObjectProperties", "http://uri.etsi.org/01903/v1.3.2#");

            signedPropertiesXml.AppendChild(signedDataObjectPropertiesXml);

            XmlElement dataObjectFormatXml = (XmlElement)qualifyingPropertiesXmlDoc
                .CreateNode(XmlNodeType.Element, "xades", "DataObjectFormat", "http://uri.etsi.org/01903/v1.3.2#");
            
            // Ties this format declaration to the main document reference by its Id.
            dataObjectFormatXml.SetAttribute("ObjectReference", "#" + referenceId);

            signedDataObjectPropertiesXml.AppendChild(dataObjectFormatXml);

            XmlNode mimeTypeXml = qualifyingPropertiesXmlDoc
                .CreateNode(XmlNodeType.Element, "xades", "MimeType", "http://uri.etsi.org/01903/v1.3.2#");

            dataObjectFormatXml.AppendChild(mimeTypeXml);
            mimeTypeXml.InnerText = "text/xml";

            DataObject dataObject = new DataObject(null, null, null, objectXml);

            signedXml.AddObject(dataObject);

            // Digests both references and fills SignatureValue, which FixSignature then
            // overwrites.
            signedXml.ComputeSignature();

            // Replaces the signature value with one computed over the prefixed SignedInfo; it runs
            // after ComputeSignature so that the reference digests in SignedInfo are already
            // filled.
            FixSignature(document, signedXml, rsaPrivateKey);

            XmlElement xmlSignature = signedXml.GetXml();

            document.DocumentElement?.AppendChild(document.ImportNode(xmlSignature, true));


            // The input is loaded again from its start into a plain XmlDocument, and the same
            // signature element is imported there; this second copy is the one serialized into the
            // result.
            input.Position = 0;

            XmlDocument docXml = new XmlDocument() { PreserveWhitespace = false };
            docXml.Load(input);

            docXml.DocumentElement?.AppendChild(docXml.ImportNode(xmlSignature, true));

            var result = new MemoryStream();

            // WriteLine writes docXml's InnerXml and a newline using the StreamWriter's default
            // UTF-8 encoding; the writer is flushed but not disposed, so result stays open for the
            // caller.
            var sw = new StreamWriter(result);
            sw.WriteLine(docXml.InnerXml);
            sw.Flush();
            result.Position = 0;     
            
            return result;

        }

        /// <summary>
        /// Rebuilds SignedInfo through its non-public GetXml(XmlDocument) overload, found by
        /// reflection, so document's CreateElement creates the elements; with an XmlDsigDocument
        /// they get the "ds" prefix. The result is canonicalized with exclusive C14N and signed
        /// with SHA-256 and PKCS#1 v1.5 padding, which replaces Signature.SignatureValue. If the
        /// runtime has no such method, dynMethod is null and Invoke throws NullReferenceException.
        /// </summary>
        public static void FixSignature(XmlDocument document,SignedXml signedXml, RSA rsaPrivateKey)
        {
            MethodInfo dynMethod = signedXml.SignedInfo.GetType().GetMethod("GetXml",
                BindingFlags.NonPublic | BindingFlags.Instance);           
            XmlElement signedInfoFixed = (XmlElement)dynMethod.Invoke(signedXml.SignedInfo, new object[] { document });

            // Loading the OuterXml into a standalone XmlDsigDocument canonicalizes SignedInfo by
            // itself, without namespace context from the signed document.
            var docFixed= new XmlDsigDocument();

            docFixed.LoadXml(signedInfoFixed.OuterXml);
            XmlDsigExcC14NTransform canonMethodFixed = new XmlDsigExcC14NTransform();
            canonMethodFixed.LoadInput(docFixed);         

            // The using block disposes the canonical output stream once ToArray has copied its
            // bytes.
            using (var memorystreamFixed = (System.IO.MemoryStream)canonMethodFixed.GetOutput())
            {
                signedXml.Signature.SignatureValue = rsaPrivateKey.SignData(memorystreamFixed.ToArray(), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);                                
            }
        }
    }

    /// <summary>
    /// A SignedXml whose id lookup can return an element that is not inside the signed document.
    /// </summary>
    public class MySignedXml : SignedXml
    {
        public XmlElement SignedProperties { get; set; }

        /// <summary>
        /// Only the two-argument constructor sets this; with the parameterless one it stays null.
        /// </summary>
        private readonly string signedPropertiesId;

        public MySignedXml()
        {

        }
        public MySignedXml(XmlDocument document, string signedPropertiesId)
            : base(document)
        {
            this.signedPropertiesId = signedPropertiesId;
        }

        /// <summary>
        /// When idValue equals signedPropertiesId, returns the SignedProperties element without
        /// searching the document, so the "#"+id reference digests that detached element; any other
        /// id falls back to the base lookup.
        /// </summary>
        public override XmlElement GetIdElement(XmlDocument document, string idValue)
        {
            if (idValue == signedPropertiesId)
            {
                return SignedProperties;
            }

            return base.GetIdElement(document, idValue);
        }
    }

    /// <summary>
    /// An XmlDocument that adds the "ds" prefix to unprefixed xmldsig-namespace elements, so a
    /// SignedInfo built in it serializes as ds:SignedInfo with ds-prefixed children.
    /// </summary>
    internal class XmlDsigDocument : XmlDocument
    {
        public override XmlElement CreateElement(string prefix, string localName, string namespaceURI)
        {
            // Only elements requested without a prefix change; an explicit prefix passes through,
            // and a null prefix becomes empty for other namespaces.
            if (string.IsNullOrEmpty(prefix))
            {
                if (namespaceURI == "http://www.w3.org/2000/09/xmldsig#")
                {
                    prefix = "ds";
                }
                else
                {
                    prefix = string.Empty;
                }
            }

            return base.CreateElement(prefix, localName, namespaceURI);
        }
    }
}
