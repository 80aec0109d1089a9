/*
 * Wraps an item identification so XML serialization writes it as an ID element in the Polish
 * extended basic-components namespace.
 */
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura
{
    public class BuyersItemIdentificationPl
    {
        [XmlElement(Namespace = "urn:pl:extended:CommonBasicComponents-2", ElementName = "ID")]
        public ItemIdentification Id { get; set; }
    }
}
