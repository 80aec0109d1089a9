/*
 * One line of a receipt advice. It records how much of an item arrived, fell short, was rejected
 * or was oversupplied, with text codes and reasons. It also links to the order and despatch lines
 * it answers.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class ReceiptLine {
		[XmlElement(Namespace = Namespaces.Cbc, ElementName = "ID")]
		public ItemIdentification Id { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string Note { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public Quantity ReceivedQuantity { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public Quantity ShortQuantity { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string ShortageActionCode { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public Quantity RejectedQuantity { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string RejectReason { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public Quantity OversupplyQuantity { get; set; }
		/// <summary>
		/// ReceivedDate is a non-nullable DateTime with no ShouldSerialize member, so it is always
		/// written; an unset value goes out as 0001-01-01.
		/// </summary>
		[XmlElement(Namespace = Namespaces.Cbc, DataType = "date")]
		public DateTime ReceivedDate { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public OrderLineReference OrderLineReference { get; set; }
		/// <summary>
		/// Each item becomes its own element, so one receipt line can point at several despatch
		/// lines.
		/// </summary>
		[XmlElement(Namespace = Namespaces.Cac)]
		public LineReference[] DespatchLineReference { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public Item Item { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public Shipment Shipment { get; set; }
	}
}
