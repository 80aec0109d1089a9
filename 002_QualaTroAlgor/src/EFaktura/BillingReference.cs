/*
 * Points back to an earlier invoice through one InvoiceDocumentReference child.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class BillingReference {
		[XmlElement(Namespace = Namespaces.Cac)]
		public InvoiceDocumentReference InvoiceDocumentReference { get; set; }
	}
}
