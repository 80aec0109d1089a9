/*
 * One allowance or charge with its reason code and text, percentage, amount, base amount and tax
 * category.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class AllowanceCharge {
		/// <summary>
		/// A bool is a value type, so this element is always written, as true or false, even when
		/// it was never set.
		/// </summary>
		[XmlElement(Namespace = Namespaces.Cbc)]
		public bool ChargeIndicator { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string AllowanceChargeReasonCode { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string AllowanceChargeReason { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public MultiplierFactorNumeric MultiplierFactorNumeric { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public Amount Amount { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public Amount BaseAmount { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public TaxCategory TaxCategory { get; set; }
	}
}
