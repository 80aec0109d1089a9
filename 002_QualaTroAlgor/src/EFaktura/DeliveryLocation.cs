/*
 * A delivery place given by an ID, an Address or both; null parts are omitted.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class DeliveryLocation {
		[XmlElement(Namespace = Namespaces.Cbc, ElementName = "ID")]
		public ItemIdentification Id { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public Address Address { get; set; }
	}
}
