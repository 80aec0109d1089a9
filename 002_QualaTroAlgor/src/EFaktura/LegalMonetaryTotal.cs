/*
 * The document totals as eight Amount values, from the line sum to the payable amount. Invoice,
 * InvoiceCorrection and CreditNote each hold one; this class only carries the numbers, so keeping
 * them consistent is up to whoever fills them.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class LegalMonetaryTotal {
		[XmlElement(Namespace = Namespaces.Cbc)]
		public Amount LineExtensionAmount { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public Amount TaxExclusiveAmount { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public Amount TaxInclusiveAmount { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public Amount AllowanceTotalAmount { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public Amount ChargeTotalAmount { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public Amount PrepaidAmount { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public Amount PayableRoundingAmount { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public Amount PayableAmount { get; set; }
	}
}
