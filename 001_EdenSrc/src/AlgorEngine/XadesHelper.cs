/*
 * Builds an XML signature with XAdES qualifying properties around content that a caller's delegate
 * writes, keeping each signed piece in a temporary file in a given directory. Sign runs three
 * steps in a fixed order: it writes and hashes the Object element that wraps the content, then
 * writes and hashes the SignedProperties element holding the signing time and a certificate
 * digest, then writes SignedInfo referencing both digests, hashes it and signs it with the
 * certificate's RSA key. The digests and the signature value pass between steps through instance
 * fields. Sign then assembles the Signature element by copying the temporary files' bytes
 * verbatim, so each digest still covers exactly what is written, and deletes the three temporary
 * files. Static helpers let a user pick a signing certificate from the current user's store and
 * turn hex strings into bytes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;
using System.Xml.Linq;


namespace Eden.Src.AlgorEngine
{
    /// <summary>
    /// Holds per-signature state, so each instance ties one content delegate and one certificate to
    /// one output directory.
    /// </summary>
    public class XadesHelper
    {
        /// <summary>
        /// Prefix przestrzeni nazw "http://www.w3.org/2000/09/xmldsig#".
        /// </summary>
        public const string XmlDsigNamespacePrefix = "ds";

        /// <summary>
        /// Prefix przestrzeni nazw "http://uri.etsi.org/01903/v1.3.2#".
        /// </summary>
        public const string XadesNamespacePrefix = "xades";

        /// <summary>
        /// URI algorytmu SHA-256.
        /// </summary>
        public const string XmlDsigSHA256Url = "http://www.w3.org/2001/04/xmlenc#sha256";

        /// <summary>
        /// URI algorytmu RSA-SHA-256.
        /// </summary>
        public const string XmlDsigRSASHA256Url = "http://www.w3.org/2001/04/xmldsig-more#rsa-sha256";

        /// <summary>
        /// URI typu właściwości podpisu.
        /// </summary>
        public const string XadesSignedPropertiesUrl = "http://uri.etsi.org/01903#SignedProperties";

        /// <summary>
        /// Przestrzeń nazw właściwości podpisu.
        /// </summary>
        public const string XadesNamespaceUrl = "http://uri.etsi.org/01903/v1.3.2#";

        private const string Xades141NamespaceUrl = "http://uri.etsi.org/01903/v1.4.1#";

        /// <summary>
        /// OID of the X.509 key usage extension, matched case-insensitively in
        /// SelectSignerCertificate.
        /// </summary>
        private const string OidKeyUsage = "2.5.29.15";

        /// <summary>
        /// Id of the SignedProperties element. SignedInfo references it as "#signedprops", so both
        /// uses must stay equal.
        /// </summary>
        private const string Signedprops = "signedprops";

        /// <summary>
        /// Writes the document to be signed into the stream it is given. It runs once per Sign,
        /// inside CreateObjectNode.
        /// </summary>
        private readonly Action<Stream> xml;
        private readonly X509Certificate2 certificate;
        private readonly XmlWriterSettings settings;
        /// <summary>
        /// These bare names are replaced by full paths inside the constructor's directory.
        /// </summary>
        private readonly string objectNodeFileName = "object.xml";
        private readonly string signedPropsNodeFileName = "signedprops.xml";
        private readonly string signedInfoNodeFileName = "signedinfo.xml";
        private readonly string signedXmlFileName = "signedxml.xml";
        /// <summary>
        /// Set by CreateObjectNode and CreateSignedPropsNode and read by CreateSignedInfo.
        /// signatureValue is set by CreateSignedInfo and read by Sign.
        /// </summary>
        private string objectNodeHash;
        private string signedPropertiesNodeHash;
        private string signatureValue;
        private readonly KeyInfoX509Data keyInfoX509Data;


        /// <summary>
        /// path is the directory for the three temporary files and the result file.
        /// </summary>
        public XadesHelper(Action<Stream> xml, X509Certificate2 certificate, string path)
        {
            this.xml = xml;
            this.certificate = certificate;
            this.objectNodeFileName = Path.Combine(path, objectNodeFileName);
            this.signedPropsNodeFileName = Path.Combine(path, signedPropsNodeFileName);
            this.signedInfoNodeFileName = Path.Combine(path, signedInfoNodeFileName);
            this.signedXmlFileName = Path.Combine(path, signedXmlFileName);
            // WholeChain makes the KeyInfo written by Sign carry the certificate's chain, not only
            // the signer certificate.
            this.keyInfoX509Data = new KeyInfoX509Data(certificate, X509IncludeOption.WholeChain);
            // The same settings serve the SignedProperties and SignedInfo writers. Omitting the
            // declaration lets their bytes be spliced into the Signature element without a second
            // XML declaration. Leaving Encoding at its default gives a UTF-8 byte order mark,
            // which is why each file is read from offset 3.
            settings = new XmlWriterSettings
            {
                Indent = true,
                NewLineChars = "\n",
                OmitXmlDeclaration = true
            };
        }

        /// <summary>
        /// Wykonuje podpisywanie zawartości dostarczonej w konstruktorze
        /// </summary>
        /// <returns>Ścieżka do podpisanego pliku XML</returns>
        public string Sign()
        {
            // The order matters: CreateSignedInfo needs both digests, and Sign needs the signature
            // value that CreateSignedInfo sets.
            CreateObjectNode();
            CreateSignedPropsNode();
            CreateSignedInfo();

            // FileMode.Create overwrites any earlier result file in the same directory.
            using (var signedXml = new FileStream(signedXmlFileName, FileMode.Create, FileAccess.ReadWrite))
            using (var writer = new StreamWriter(signedXml, Encoding.UTF8))
            {
                // The stream starts empty, so this writer emits a UTF-8 byte order mark before the
                // declaration.
                writer.Write("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n");
                writer.Write("<Signature xmlns=\"http://www.w3.org/2000/09/xmldsig#\" Id=\"signature\">\n");
                // StreamWriter buffers, so each flush before a raw CopyTo keeps the written text
                // ahead of the copied bytes in the file.
                writer.Flush();

                using (var signedInfoFileStream =
                    new FileStream(signedInfoNodeFileName, FileMode.Open, FileAccess.Read))
                {
                    // Copies the exact bytes that were signed, skipping the byte order mark at the
                    // start of the temporary file.
                    signedInfoFileStream.Seek(3, SeekOrigin.Begin);
                    signedInfoFileStream.CopyTo(signedXml);
                }

                // signatureValue is the Base64 RSA signature computed over the SignedInfo bytes
                // just copied.
                writer.Write("\n<SignatureValue>" + signatureValue + "</SignatureValue>\n");
                // InnerXml yields only the certificate children, which are wrapped here in
                // X509Data and KeyInfo.
                writer.Write("<KeyInfo><X509Data>" + keyInfoX509Data.GetXml().InnerXml + "</X509Data></KeyInfo>\n");
                // Target "#signature" points back to the Id given to the Signature element above.
                writer.Write(
                    "<Object xmlns=\"http://www.w3.org/2000/09/xmldsig#\" xmlns:ds=\"http://www.w3.org/2000/09/xmldsig#\"><xades:QualifyingProperties xmlns:xades=\"http://uri.etsi.org/01903/v1.3.2#\" xmlns:xades141=\"http://uri.etsi.org/01903/v1.4.1#\" Target=\"#signature\">\n");
                writer.Flush();

                using (var signedPropsFileStream =
                    new FileStream(signedPropsNodeFileName, FileMode.Open, FileAccess.Read))
                {
                    // The SignedProperties bytes go inside QualifyingProperties exactly as hashed
                    // into signedPropertiesNodeHash.
                    signedPropsFileStream.Seek(3, SeekOrigin.Begin);
                    signedPropsFileStream.CopyTo(signedXml);
                }

                writer.Write("</xades:QualifyingProperties></Object>\n");
                writer.Flush();
            
                using (var objectFileStream = new FileStream(objectNodeFileName, FileMode.Open, FileAccess.Read))
                {
                    // The Object node is copied last, after QualifyingProperties, and is
                    // byte-identical to the bytes that were hashed, after the byte order mark, so
                    // its Reference digest still matches.
                    objectFileStream.Seek(3, SeekOrigin.Begin);
                    DeklaracjeHelper.CopyStreams(objectFileStream, signedXml, "Podpisuję XML");
                }

                // The writer's dispose at the end of the using block flushes this closing tag.
                writer.Write("</Signature>");
            }

            // Deletion runs only when assembly succeeded. An exception in any earlier step leaves
            // the temporary files in place.
            File.Delete(objectNodeFileName);
            File.Delete(signedPropsNodeFileName);
            File.Delete(signedInfoNodeFileName);

            return signedXmlFileName;
        }

        private void CreateObjectNode()
        {
            // This first writer emits the byte order mark and the Object start tag, then closes
            // the file so it can be reopened for appending.
            using (var objectFileStream = new FileStream(objectNodeFileName, FileMode.Create, FileAccess.ReadWrite))
            using (var writer = new StreamWriter(objectFileStream, Encoding.UTF8))
            {
                writer.Write("<Object xmlns=\"http://www.w3.org/2000/09/xmldsig#\" Id=\"object\">");
            }

            using (var objectFileStream =
                new FileStream(objectNodeFileName, FileMode.Open, FileAccess.ReadWrite))
            using (var sha256 = new SHA256Managed())
            {
                // Przejdź na koniec pliku i zapisz zawartość podanego dokumentu XML
                objectFileStream.Seek(0, SeekOrigin.End);
                // The delegate writes raw bytes after the start tag. It must leave the stream
                // open, because the closing tag is written to it afterwards.
                xml(objectFileStream);

                // This writer starts at a non-zero position, so no second byte order mark is
                // emitted in the middle of the file.
                using (var objectNodeWriter = new StreamWriter(objectFileStream, Encoding.UTF8))
                {
                    objectNodeWriter.Write("</Object>");
                    objectNodeWriter.Flush();

                    // Hashing from offset 3 to the end covers the start tag, the delegate's
                    // content and the end tag.
                    objectFileStream.Seek(3, SeekOrigin.Begin);
                    objectNodeHash = Convert.ToBase64String(sha256.ComputeHash(objectFileStream));
                }
            }
        }

        private void CreateSignedPropsNode()
        {
            using (var signedPropsFileStream =
                new FileStream(signedPropsNodeFileName, FileMode.Create, FileAccess.ReadWrite))
            using (var sha256 = new SHA256Managed())
            {
                // This writer is flushed but not disposed; closing the using block then closes the
                // file.
                var xmlWriter = XmlWriter.Create(signedPropsFileStream, settings);
                xmlWriter.WriteStartDocument();
                xmlWriter.WriteStartElement(XadesNamespacePrefix, "SignedProperties", XadesNamespaceUrl); // <xades:SignedProperties
                // Declares the xmldsig namespace both as default and as ds, and xades as a prefix,
                // so the copied element carries its own namespace declarations wherever it is
                // spliced.
                xmlWriter.WriteAttributeString(string.Empty, "xmlns", null, "http://www.w3.org/2000/09/xmldsig#");
                xmlWriter.WriteAttributeString("xmlns", XmlDsigNamespacePrefix, string.Empty,
                    "http://www.w3.org/2000/09/xmldsig#");
                xmlWriter.WriteAttributeString("xmlns", XadesNamespacePrefix, string.Empty, XadesNamespaceUrl);
                xmlWriter.WriteAttributeString("xmlns", "xades141", string.Empty, Xades141NamespaceUrl);
                xmlWriter.WriteAttributeString("Id", Signedprops);
                xmlWriter.WriteStartElement("SignedSignatureProperties", XadesNamespaceUrl);
                xmlWriter.WriteStartElement("SigningTime", XadesNamespaceUrl);
                xmlWriter.WriteValue(DateTime.Now.ToString("o")); // Czas musi posiadać strefę czasową, w przeciwnym razie walidacja może zakończyć się niepowodzeniem.
                xmlWriter.WriteEndElement();
                xmlWriter.WriteStartElement("SigningCertificate", XadesNamespaceUrl);
                xmlWriter.WriteStartElement("Cert", XadesNamespaceUrl);
                xmlWriter.WriteStartElement("CertDigest", XadesNamespaceUrl);
                xmlWriter.WriteStartElement("DigestMethod", "http://www.w3.org/2000/09/xmldsig#");
                xmlWriter.WriteAttributeString("Algorithm", XmlDsigSHA256Url);
                // WriteFullEndElement writes an explicit end tag instead of a self-closing one, so
                // the empty DigestMethod keeps a fixed byte form.
                xmlWriter.WriteFullEndElement();
                xmlWriter.WriteStartElement("DigestValue", "http://www.w3.org/2000/09/xmldsig#");
                // The value written is the SHA-256 digest of the DER-encoded certificate in
                // Base64, matching the algorithm named in DigestMethod.
                xmlWriter.WriteValue(Convert.ToBase64String(sha256.ComputeHash(certificate.RawData)));
                xmlWriter.WriteEndElement();
                xmlWriter.WriteEndElement();
                xmlWriter.WriteStartElement("IssuerSerial", XadesNamespaceUrl);
                xmlWriter.WriteStartElement("X509IssuerName", "http://www.w3.org/2000/09/xmldsig#");
                // Writes the issuer name in the string form that X509Certificate2.Issuer returns.
                xmlWriter.WriteValue(certificate.Issuer);
                xmlWriter.WriteEndElement();
                xmlWriter.WriteStartElement("X509SerialNumber", "http://www.w3.org/2000/09/xmldsig#");
                // AddIssuerSerial parses the certificate's hex serial and stores it in decimal,
                // the form X509SerialNumber expects. For example, hex "0A" becomes "10".
                var keyInfo509Data = new KeyInfoX509Data();
                keyInfo509Data.AddIssuerSerial(certificate.Issuer, certificate.SerialNumber ?? string.Empty);
                xmlWriter.WriteValue(((X509IssuerSerial)keyInfo509Data.IssuerSerials[0]).SerialNumber);
                xmlWriter.WriteEndElement();
                xmlWriter.WriteEndElement(); // IssuerSerial
                xmlWriter.WriteEndElement(); // Cert
                xmlWriter.WriteEndElement(); // SigningCertificate
                xmlWriter.WriteEndElement(); // SignedSignatureProperties
                xmlWriter.WriteEndElement(); // xades:SignedProperties
                xmlWriter.WriteEndDocument();
                // The flush pushes the XmlWriter's buffered output into the file before the seek
                // and hash below read it back.
                xmlWriter.Flush();

                signedPropsFileStream.Seek(3, SeekOrigin.Begin);
                // The digest covers the bytes after the mark, exactly the bytes Sign later copies.
                signedPropertiesNodeHash = Convert.ToBase64String(sha256.ComputeHash(signedPropsFileStream));
            }
        }

        private void CreateSignedInfo()
        {
            using (var fileStream = new FileStream(signedInfoNodeFileName, FileMode.Create, FileAccess.ReadWrite))
            using (var sha256 = new SHA256Managed())
            {
                // The same settings keep these bytes identical to what Sign copies after the mark.
                var signedInfoWriter = XmlWriter.Create(fileStream, settings);
                signedInfoWriter.WriteStartDocument();
                signedInfoWriter.WriteStartElement("SignedInfo", "http://www.w3.org/2000/09/xmldsig#");
                signedInfoWriter.WriteStartElement("CanonicalizationMethod", "http://www.w3.org/2000/09/xmldsig#");
                signedInfoWriter.WriteAttributeString("Algorithm", "http://www.w3.org/TR/2001/REC-xml-c14n-20010315");
                signedInfoWriter.WriteFullEndElement(); // CanonicalizationMethod
                signedInfoWriter.WriteStartElement("SignatureMethod", "http://www.w3.org/2000/09/xmldsig#");
                signedInfoWriter.WriteAttributeString("Algorithm", XmlDsigRSASHA256Url);
                signedInfoWriter.WriteFullEndElement(); // SignatureMethod

                // SignedProperties is referenced first and the Object second. Each digest must
                // already be set, so CreateObjectNode and CreateSignedPropsNode have to run before
                // this.
                WriteReference(signedInfoWriter,
                    "#" + Signedprops,
                    signedPropertiesNodeHash);
                WriteReference(signedInfoWriter,
                    "#" + "object",
                    objectNodeHash);

                signedInfoWriter.WriteEndElement(); // SignedInfo
                signedInfoWriter.WriteEndDocument();
                signedInfoWriter.Flush();

                fileStream.Seek(3, SeekOrigin.Begin);

                // The SHA-256 digest is taken over the raw SignedInfo bytes after the mark, the
                // same bytes Sign copies into the result.
                var hash = sha256.ComputeHash(fileStream);

                // Obtains the RSA private key through the provider-independent accessor, so keys
                // held by CNG or legacy CSP providers can sign with SHA-256.
                var key = certificate.GetRSAPrivateKey();

                // The formatter signs the precomputed hash with PKCS#1 v1.5 padding, so the hash
                // algorithm must be set to SHA256 to match the digest.
                var rsap = new RSAPKCS1SignatureFormatter(key);
                rsap.SetHashAlgorithm("SHA256");

                signatureValue = Convert.ToBase64String(rsap.CreateSignature(hash));
            }
        }

        /// <summary>
        /// Writes one Reference with a SHA-256 DigestMethod and the given Base64 digest, and no
        /// Transforms element.
        /// </summary>
        private static void WriteReference(XmlWriter writer, string uri, string digest)
        {
            writer.WriteStartElement("Reference", "http://www.w3.org/2000/09/xmldsig#");
            writer.WriteAttributeString("URI", uri);
            writer.WriteStartElement("DigestMethod", "http://www.w3.org/2000/09/xmldsig#");
            writer.WriteAttributeString("Algorithm", XmlDsigSHA256Url);
            writer.WriteFullEndElement();
            writer.WriteStartElement("DigestValue", "http://www.w3.org/2000/09/xmldsig#");
            writer.WriteString(digest); // zapis <ds:DigestValue>1234</ds:DigestValue>
            writer.WriteEndElement();
            writer.WriteEndElement();
        }

        /// <summary>
        /// Metoda pozwala na wybór certyfikatu za pomocą okna systemowego. 
        /// </summary>
        public static X509Certificate2 SelectSignerCertificate()
        {
            // The parameterless store is the current user's personal (My) store, opened read-only.
            var store = new X509Store();

            store.Open(OpenFlags.OpenExistingOnly | OpenFlags.IncludeArchived);

            var personalCerts = new X509Certificate2Collection();

            // Pobierz listę osobistych certyfikatów
            foreach (var cert in store.Certificates)
            {
                // Keeps only certificates that have a private key and whose validity period
                // contains the current local time.
                if (cert.HasPrivateKey && (DateTime.Now >= cert.NotBefore) && (DateTime.Now <= cert.NotAfter))
                {
                    bool allowed = true;

                    // A certificate with no key usage extension stays allowed. If the extension is
                    // present, it must include DigitalSignature or NonRepudiation, otherwise the
                    // certificate is dropped.
                    foreach (var extension in cert.Extensions)
                    {
                        if (String.Compare(extension.Oid.Value, OidKeyUsage, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            var keyUsageExtension = new X509KeyUsageExtension();
                            keyUsageExtension.CopyFrom(extension);

                            if ((keyUsageExtension.KeyUsages & X509KeyUsageFlags.DigitalSignature) != 0 ||
                                (keyUsageExtension.KeyUsages & X509KeyUsageFlags.NonRepudiation) != 0)
                            {
                                break;
                            }

                            allowed = false;
                            break;
                        }
                    }

                    if (allowed)
                    {
                        personalCerts.Add(cert);
                    }
                }
            }

            store.Close();

            // Returns null without showing a dialog when no certificate qualifies.
            if (personalCerts.Count < 1)
            {
                return null;
            }

            // Shows the system selection dialog. It returns an empty collection when the user
            // cancels, which the next check turns into null.
            personalCerts = X509Certificate2UI.SelectFromCollection(personalCerts,
                null, null, X509SelectionFlag.SingleSelection);


            if (personalCerts.Count < 1) // nie wybrano certyfikatu
            {
                return null;
            }

            return personalCerts[0];
        }

        /// <summary>
        /// Reads two hex digits per byte from each even index, so "0aFF" becomes 0x0A, 0xFF. An
        /// odd-length string throws at the last character, because Substring asks for two
        /// characters where only one remains.
        /// </summary>
        public static byte[] StringToByteArray(string hex)
        {
            return Enumerable.Range(0, hex.Length)
                .Where(x => x % 2 == 0)
                .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                .ToArray();
        }
    }
}
