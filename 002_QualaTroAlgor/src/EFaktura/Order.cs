/*
 * Maps a UBL order onto XmlSerializer attributes. Basic values go in the Cbc namespace and
 * aggregate parts in Cac. Array properties carry XmlElement, so each item is written as a sibling
 * element of the same name, with no wrapper element. The document kind and the root namespace come
 * from the two overrides of PefDocumentBase members.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class Order : PefDocumentBase {
		public override PefDocumentType PefDocumentType => PefDocumentType.ORDER;
		public override string DefaultNamespace => Namespaces.OrderDefault;
		/// <summary>
		/// ElementName keeps the UBL spelling ID while the property stays Id.
		/// </summary>
		[XmlElement(Namespace = Namespaces.Cbc, ElementName = "ID")]
		public ItemIdentification Id { get; set; }
		/// <summary>
		/// IssueDate and IssueTime are separate DateTime values. DataType date writes only the date
		/// part and time only the time of day. Neither has a ShouldSerialize member, so both are
		/// always written, even when left at their default.
		/// </summary>
		[XmlElement(Namespace = Namespaces.Cbc, DataType = "date")]
		public DateTime IssueDate { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc, DataType = "time")]
		public DateTime IssueTime { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public IdentificationCode OrderTypeCode { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string Note { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public IdentificationCode DocumentCurrencyCode { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string AccountingCost { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public InvoicePeriod ValidityPeriod { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public DocumentReference QuotationDocumentReference { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public DocumentReference OrderDocumentReference { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public OriginatorDocumentReference OriginatorDocumentReference { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public AdditionalDocumentReference[] AdditionalDocumentReference { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public DocumentReference Contract { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public CustomerParty BuyerCustomerParty { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public SupplierParty SellerSupplierParty { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public CustomerParty OriginatorCustomerParty { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public AccountingCustomerParty AccountingCustomerParty { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public Delivery Delivery { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public DeliveryTerms DeliveryTerms { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public AllowanceCharge[] AllowanceCharge { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public TaxTotal[] TaxTotal { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public AnticipatedMonetaryTotal AnticipatedMonetaryTotal { get; set; }
		/// <summary>
		/// A null OrderLine array writes no cac:OrderLine elements at all.
		/// </summary>
		[XmlElement(Namespace = Namespaces.Cac)]
		public OrderLine[] OrderLine { get; set; }
	}
}
