/*
 * Holds one name and value pair for an invoice item, and XML serialization writes both in the
 * Polish extended basic-components namespace.
 */
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura
{
    public class AdditionalItemPropertyPl
    {
        [XmlElement(Namespace = "urn:pl:extended:CommonBasicComponents-2")]
        public string Name { get; set; }
        [XmlElement(Namespace = "urn:pl:extended:CommonBasicComponents-2")]
        public string Value { get; set; }
    }
}
