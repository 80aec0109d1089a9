using System.Security.Cryptography.Xml;
using System.Xml;

namespace Eden.Src.AlgorEngine
{
    /// <summary>
    /// XPath transform of a signature reference whose XPath element carries its namespace
    /// declarations, so that the expression may use the "ds" prefix.
    /// </summary>
    public class XmlDsigXPathWithNamespacesTransform : XmlDsigXPathTransform
    {
        /// <summary>
        /// The transform of an enveloped XAdES signature: the whole document less the signature
        /// element, not(ancestor-or-self::ds:Signature).
        /// </summary>
        public static XmlDsigXPathWithNamespacesTransform CreateForXades()
        {
            var doc = new XmlDocument();
            XmlElement xpath = doc.CreateElement("ds", "XPath", SignedXml.XmlDsigNamespaceUrl);
            xpath.SetAttribute("xmlns:ds", SignedXml.XmlDsigNamespaceUrl);
            xpath.InnerText = "not(ancestor-or-self::ds:Signature)";
            doc.AppendChild(xpath);

            var transform = new XmlDsigXPathWithNamespacesTransform();
            transform.LoadInnerXml(doc.ChildNodes);
            return transform;
        }
    }
}
