/*
 * Refers to an order by an ItemIdentification ID and a plain-text SalesOrderID; ElementName keeps
 * the UBL capitalisation of both.
 */
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class OrderReference {
		[XmlElement(Namespace = Namespaces.Cbc, ElementName = "ID")]
		public ItemIdentification Id { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc, ElementName = "SalesOrderID")]
		public string SalesOrderId { get; set; }
	}
}
