/*
 * Delivery terms: an ID, free-text SpecialTerms and the DeliveryLocation they apply to, each
 * omitted when null.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class DeliveryTerms {
		[XmlElement(Namespace = Namespaces.Cbc, ElementName = "ID")]
		public ItemIdentification Id { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string SpecialTerms { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public DeliveryLocation DeliveryLocation { get; set; }
	}
}
