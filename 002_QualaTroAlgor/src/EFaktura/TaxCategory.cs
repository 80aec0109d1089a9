using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class TaxCategory {
		[XmlElement(Namespace = Namespaces.Cbc, ElementName = "ID")]
		public ItemIdentification Id { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public decimal Percent { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string TaxExemptionReasonCode { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string TaxExemptionReason { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public TaxScheme TaxScheme { get; set; }
	}
}
