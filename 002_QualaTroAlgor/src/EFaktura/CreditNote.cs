/*
 * Root document for a credit note. The two overrides supply PefDocumentBase with its
 * PefDocumentType and default namespace, and the properties form the XML body. It carries a
 * smaller header than Invoice and lists its lines as CreditNoteLine elements. RootElementName is
 * not overridden here, so the root name comes from PefDocumentBase.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class CreditNote : PefDocumentBase {
		public override PefDocumentType PefDocumentType => PefDocumentType.CREDIT_NOTE;
		public override string DefaultNamespace => Namespaces.CreditNoteDefault;
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string CustomizationID { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string ProfileID { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc, ElementName = "ID")]
		public ItemIdentification Id { get; set; }
		/// <summary>
		/// DataType date writes only the date part; an unset IssueDate is still written, as
		/// 0001-01-01.
		/// </summary>
		[XmlElement(Namespace = Namespaces.Cbc, DataType = "date")]
		public DateTime IssueDate { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string Note { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string DocumentCurrencyCode { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string AccountingCost { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public ContractDocumentReference ContractDocumentReference { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public AccountingSupplierParty AccountingSupplierParty { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public AccountingCustomerParty AccountingCustomerParty { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public LegalMonetaryTotal LegalMonetaryTotal { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public CreditNoteLine[] CreditNoteLine { get; set; }
	}
}
