/*
 * Root document for an invoice. The overrides tell PefDocumentBase which PefDocumentType and
 * default namespace apply, and the properties become the XML body. Header values such as
 * identifiers, dates, codes and currencies go in Namespaces.Cbc. References, parties, delivery,
 * payment, allowances, taxes, totals and lines are Namespaces.Cac elements. Null reference
 * properties and arrays are left out, but the DateTime properties are always written unless a
 * ShouldSerialize method suppresses them. Arrays are written as repeated elements with no wrapper.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class Invoice : PefDocumentBase {
		public override PefDocumentType PefDocumentType => PefDocumentType.INVOICE;
		public override string DefaultNamespace => Namespaces.InvoiceDefault;
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string CustomizationID { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string ProfileID { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc, ElementName = "ID")]
		public ItemIdentification Id { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc, DataType = "date")]
		public DateTime IssueDate { get; set; }
		/// <summary>
		/// DueDate has no ShouldSerialize method, so an unset due date is written as 0001-01-01.
		/// </summary>
		[XmlElement(Namespace = Namespaces.Cbc, DataType = "date")]
		public DateTime DueDate { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public DocumentTypeCode InvoiceTypeCode { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string Note { get; set; }
		/// <summary>
		/// Unlike IssueDate and DueDate, this date can be suppressed: leave it at DateTime.MinValue
		/// and it is not written.
		/// </summary>
		[XmlElement(Namespace = Namespaces.Cbc, DataType = "date")]
		public DateTime TaxPointDate { get; set; }
		/// <summary>DateTime.MinValue means the date is not sent.</summary>
		public bool ShouldSerializeTaxPointDate() => TaxPointDate != DateTime.MinValue;
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string DocumentCurrencyCode { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string TaxCurrencyCode { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string AccountingCost { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string BuyerReference { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public InvoicePeriod InvoicePeriod { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public OrderReference OrderReference { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public BillingReference BillingReference { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public DespatchDocumentReference DespatchDocumentReference { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public ReceiptDocumentReference ReceiptDocumentReference { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public OriginatorDocumentReference OriginatorDocumentReference { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public ContractDocumentReference ContractDocumentReference { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public AdditionalDocumentReference[] AdditionalDocumentReference { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public ProjectReference ProjectReference { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public AccountingSupplierParty AccountingSupplierParty { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public AccountingCustomerParty AccountingCustomerParty { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public PayeeParty PayeeParty { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public TaxRepresentativeParty TaxRepresentativeParty { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public Delivery Delivery { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public PaymentMeans PaymentMeans { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public PaymentTerms PaymentTerms { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public AllowanceCharge[] AllowanceCharge { get; set; }
		/// <summary>
		/// An array, so several TaxTotal elements may follow one another; a null or empty array
		/// writes none.
		/// </summary>
		[XmlElement(Namespace = Namespaces.Cac)]
		public TaxTotal[] TaxTotal { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public LegalMonetaryTotal LegalMonetaryTotal { get; set; }
		/// <summary>
		/// Each InvoiceLine becomes its own InvoiceLine element directly under the root.
		/// </summary>
		[XmlElement(Namespace = Namespaces.Cac)]
		public InvoiceLine[] InvoiceLine { get; set; }
	}
}
