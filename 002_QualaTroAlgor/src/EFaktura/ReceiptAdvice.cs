/*
 * Maps a UBL receipt advice onto XmlSerializer attributes in the same Cbc/Cac pattern as Order. It
 * ties the receipt to an order and a despatch document and names the delivery, despatch, buyer and
 * seller parties. Each ReceiptLine item becomes its own sibling element.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class ReceiptAdvice : PefDocumentBase {
		public override PefDocumentType PefDocumentType => PefDocumentType.RECEIPT_ADVICE;
		public override string DefaultNamespace => Namespaces.ReceiptAdviceDefault;
		[XmlElement(Namespace = Namespaces.Cbc, ElementName = "ID")]
		public ItemIdentification Id { get; set; }
		/// <summary>
		/// IssueDate and IssueTime have no ShouldSerialize members, so both are always written: one
		/// as a date, the other as a time of day.
		/// </summary>
		[XmlElement(Namespace = Namespaces.Cbc, DataType = "date")]
		public DateTime IssueDate { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc, DataType = "time")]
		public DateTime IssueTime { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string Note { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public OrderReference OrderReference { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public DespatchDocumentReference DespatchDocumentReference { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public CustomerParty DeliveryCustomerParty { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public SupplierParty DespatchSupplierParty { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public CustomerParty BuyerCustomerParty { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public SupplierParty SellerSupplierParty { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public Shipment Shipment { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public ReceiptLine[] ReceiptLine { get; set; }
	}
}
