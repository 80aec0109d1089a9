/*
 * One despatched line: how much was delivered, what is still outstanding and why, the order line
 * it fulfils, the item and its shipment.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class DespatchLine {
		[XmlElement(Namespace = Namespaces.Cbc, ElementName = "ID")]
		public ItemIdentification Id { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string Note { get; set; }
		/// <summary>
		/// Delivered and outstanding amounts share the Quantity type, and nothing here checks that
		/// they add up to the ordered amount.
		/// </summary>
		[XmlElement(Namespace = Namespaces.Cbc)]
		public Quantity DeliveredQuantity { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public Quantity OutstandingQuantity { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string OutstandingReason { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public OrderLineReference OrderLineReference { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public Item Item { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public Shipment Shipment { get; set; }
	}
}
