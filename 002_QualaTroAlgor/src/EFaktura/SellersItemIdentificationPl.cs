/*
 * Wraps the seller's item identifier in an ID element in the extended basic namespace.
 */
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class SellersItemIdentificationPl {
		[XmlElement(Namespace = "urn:pl:extended:CommonBasicComponents-2", ElementName = "ID")]
		public ItemIdentification Id { get; set; }
	}
}
