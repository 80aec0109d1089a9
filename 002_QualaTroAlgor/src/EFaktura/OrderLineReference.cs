/*
 * Points back to one order line: the line's ID as text, plus the OrderReference it belongs to.
 */
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class OrderLineReference {
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string LineID { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public OrderReference OrderReference { get; set; }
	}
}
