/*
 * Identifies a prior invoice by ID and issue date; the date is written date-only, even when unset.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class InvoiceDocumentReference {
		[XmlElement(Namespace = Namespaces.Cbc, ElementName = "ID")]
		public ItemIdentification Id { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc, DataType = "date")]
		public DateTime IssueDate { get; set; }
	}
}
