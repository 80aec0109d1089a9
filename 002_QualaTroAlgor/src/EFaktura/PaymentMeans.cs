/*
 * Describes how a payment is made: a means code, a due date, a payment ID, and the card, payee
 * account or mandate involved. XmlSerializer finds ShouldSerializePaymentDueDate by naming
 * convention. A PaymentDueDate left at its default equals DateTime.MinValue, so the element is
 * then dropped.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class PaymentMeans {
		[XmlElement(Namespace = Namespaces.Cbc)]
		public PaymentMeansCode PaymentMeansCode { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc, DataType = "date")]
		public DateTime PaymentDueDate { get; set; }
		/// <summary>DateTime.MinValue means the date is not sent.</summary>
		public bool ShouldSerializePaymentDueDate() => PaymentDueDate != DateTime.MinValue;
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string PaymentID { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public CardAccount CardAccount { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public PayeeFinancialAccount PayeeFinancialAccount { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public PaymentMandate PaymentMandate { get; set; }
	}
}
