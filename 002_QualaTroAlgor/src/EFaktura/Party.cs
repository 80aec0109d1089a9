/*
 * Describes a trading party as nested UBL elements. EndpointId is the only basic Cbc value; every
 * other part is a Cac aggregate. SupplierParty holds one of these as its Party. Each reference
 * left null is omitted from the XML.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class Party {
		[XmlElement(Namespace = Namespaces.Cbc, ElementName = "EndpointID")]
		public ItemIdentification EndpointId { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public PartyIdentification PartyIdentification { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public PartyName PartyName { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public Address PostalAddress { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public PartyTaxScheme PartyTaxScheme { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public PartyLegalEntity PartyLegalEntity { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public Contact Contact { get; set; }
	}
}
