/*
 * One credited line with ID, note, line amount and accounting cost. Unlike InvoiceLine it has no
 * quantity, item or price, and InvoiceCorrection uses InvoiceLine for its lines.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class CreditNoteLine {
		[XmlElement(Namespace = Namespaces.Cbc, ElementName = "ID")]
		public ItemIdentification Id { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string Note { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public Amount LineExtensionAmount { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string AccountingCost { get; set; }
	}
}
