/*
 * Describes one invoice line as an XML serialization shape that holds data and does no
 * computation. Simple values, such as the note, quantities, amount and accounting cost, go in the
 * extended CommonBasicComponents-2 namespace. Nested structures such as period, references, item
 * and price go in CommonAggregateComponents-2. When a property is null, XmlSerializer leaves its
 * element out.
 */
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class InvoiceLinePl {
		/// <summary>
		/// The ElementName override makes this element "ID" rather than "Id".
		/// </summary>
		[XmlElement(Namespace = "urn:pl:extended:CommonBasicComponents-2", ElementName = "ID")]
		public ItemIdentification Id { get; set; }
		[XmlElement(Namespace = "urn:pl:extended:CommonBasicComponents-2")]
		public string Note { get; set; }
		[XmlElement(Namespace = "urn:pl:extended:CommonBasicComponents-2")]
		public Quantity InvoicedQuantity { get; set; }
		[XmlElement(Namespace = "urn:pl:extended:CommonBasicComponents-2")]
		public Quantity CreditedQuantity { get; set; }
		[XmlElement(Namespace = "urn:pl:extended:CommonBasicComponents-2")]
		public Amount LineExtensionAmount { get; set; }
		[XmlElement(Namespace = "urn:pl:extended:CommonBasicComponents-2")]
		public string AccountingCost { get; set; }
		[XmlElement(Namespace = "urn:pl:extended:CommonAggregateComponents-2")]
		public InvoicePeriod InvoicePeriod { get; set; }
		[XmlElement(Namespace = "urn:pl:extended:CommonAggregateComponents-2")]
		public OrderLineReference OrderLineReference { get; set; }
		[XmlElement(Namespace = "urn:pl:extended:CommonAggregateComponents-2")]
		public DocumentReference DocumentReference { get; set; }
		/// <summary>
		/// Because the array uses XmlElement, each charge is written as a repeated sibling element
		/// with no wrapper element.
		/// </summary>
		[XmlElement(Namespace = "urn:pl:extended:CommonAggregateComponents-2")]
		public AllowanceChargePl[] AllowanceCharge { get; set; }
		[XmlElement(Namespace = "urn:pl:extended:CommonAggregateComponents-2")]
		public ItemPl Item { get; set; }
		[XmlElement(Namespace = "urn:pl:extended:CommonAggregateComponents-2")]
		public PricePl Price { get; set; }
	}
}
