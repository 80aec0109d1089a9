/*
 * One line of an invoice or invoice correction: ID, note, quantities, amount and accounting cost,
 * then period, order link, document reference, line-level allowances, the item and its price.
 * Invoice and InvoiceCorrection both hold arrays of this class.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class InvoiceLine {
		[XmlElement(Namespace = Namespaces.Cbc, ElementName = "ID")]
		public ItemIdentification Id { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string Note { get; set; }
		/// <summary>
		/// Two quantity properties sit side by side so the same class can back both Invoice and
		/// InvoiceCorrection lines.
		/// </summary>
		[XmlElement(Namespace = Namespaces.Cbc)]
		public Quantity InvoicedQuantity { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public Quantity CreditedQuantity { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public Amount LineExtensionAmount { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string AccountingCost { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public InvoicePeriod InvoicePeriod { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public OrderLineReference OrderLineReference { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public DocumentReference DocumentReference { get; set; }
		/// <summary>
		/// Line-level allowances and charges, repeated without a wrapper and separate from the
		/// document-level AllowanceCharge array.
		/// </summary>
		[XmlElement(Namespace = Namespaces.Cac)]
		public AllowanceCharge[] AllowanceCharge { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public Item Item { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public Price Price { get; set; }
	}
}
