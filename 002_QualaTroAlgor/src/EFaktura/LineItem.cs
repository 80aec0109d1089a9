/*
 * A line item with ID, quantity, amount, partial delivery flag and accounting cost, followed by
 * its delivery, originator party, allowances, price and item.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class LineItem {
		[XmlElement(Namespace = Namespaces.Cbc, ElementName = "ID")]
		public ItemIdentification Id { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public Quantity Quantity { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public Amount LineExtensionAmount { get; set; }
		/// <summary>
		/// A bool, so this element is always written, as false when never set.
		/// </summary>
		[XmlElement(Namespace = Namespaces.Cbc)]
		public bool PartialDeliveryIndicator { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string AccountingCost { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public Delivery Delivery { get; set; }
		/// <summary>
		/// A plain Party, not wrapped in a CustomerParty.
		/// </summary>
		[XmlElement(Namespace = Namespaces.Cac)]
		public Party OriginatorParty { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public AllowanceCharge[] AllowanceCharge { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public Price Price { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public Item Item { get; set; }
	}
}
